// Stand-in for Unity IAP (UnityEngine.Purchasing; not in this repository): the enums SLStoreManager names, with the values the stand-in uses.
namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	public enum InitializationFailureReason
	{
		NoProductsAvailable
	}

	/// <summary>
	/// Unity IAP has more members, so its values differ.
	/// </summary>
	public enum PurchaseFailureReason
	{
		ProductUnavailable,
		UserCancelled
	}
}
