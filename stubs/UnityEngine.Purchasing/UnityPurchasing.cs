// Stand-in for Unity IAP (UnityEngine.Purchasing; not in this repository): initialization with the builder's products, and purchases through the Google Play stand-in.
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		// Hands the listener a controller with the builder's products, priced by the store; fails when the store has none of them.
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			List<Product> products = new List<Product>();
			bool anyAvailable = false;
			foreach (ProductDefinition definition in builder.products)
			{
				string price;
				bool available = StoreStandIn.Prices.TryGetValue(definition.storeSpecificId, out price);
				anyAvailable |= available;
				products.Add(new Product(definition, new ProductMetadata(available ? price : ""), available));
			}
			if (!anyAvailable)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			StoreController controller = new StoreController(listener, new ProductCollection(products));
			listener.OnInitialized(controller, controller);
		}

		private class StoreController : IStoreController, IExtensionProvider
		{
			private readonly IStoreListener listener;

			public ProductCollection products { get; private set; }

			public StoreController(IStoreListener listener, ProductCollection products)
			{
				this.listener = listener;
				this.products = products;
			}

			// The user declines (OnPurchaseFailed, UserCancelled) unless StoreStandIn.SetPaying(true) was called;
			// a paid purchase gets a Google Play receipt and goes to ProcessPurchase.
			public void InitiatePurchase(Product product)
			{
				if (product == null || !product.availableToPurchase)
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
					return;
				}
				string what = "(purchase) " + product.definition.storeSpecificId + " " + product.metadata.localizedPriceString;
				if (!StoreStandIn.Paying)
				{
					EngineHost.Report(what + " declined");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
					return;
				}
				product.receipt = Receipt(product);
				EngineHost.Report(what + " paid");
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			}

			public T GetExtension<T>() where T : IStoreExtension
			{
				// the Google Play stand-in has no extensions
				return default(T);
			}

			// {"Store":"GooglePlay","TransactionID":token,"Payload":"{\"json\":\"{...packageName, productId, purchaseToken, purchaseTime...}\"}"}
			private static string Receipt(Product product)
			{
				string token = Guid.NewGuid().ToString("N");
				JsonSerializerOptions options = new JsonSerializerOptions();
				options.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
				string json = JsonSerializer.Serialize(new
				{
					packageName = StoreStandIn.PackageName,
					productId = product.definition.storeSpecificId,
					purchaseToken = token,
					purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
				}, options);
				string payload = JsonSerializer.Serialize(new { json = json }, options);
				return JsonSerializer.Serialize(new { Store = GooglePlay.Name, TransactionID = token, Payload = payload }, options);
			}
		}
	}
}
