// Stand-in for Unity IAP (UnityEngine.Purchasing; not in this repository): the products the game asks the store for.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		// The stand-in is Google Play: the product's store-specific id is its GooglePlay id (else its own id).
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			string storeSpecificId = storeIDs == null ? null : storeIDs.ForStore(GooglePlay.Name);
			products.Add(new ProductDefinition(id, storeSpecificId ?? id, type));
			return this;
		}
	}
}
