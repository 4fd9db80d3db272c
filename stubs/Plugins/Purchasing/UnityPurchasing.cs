// Stand-in for Unity IAP (UnityEngine.Purchasing): a store with no billing behind it; every purchase is declined unless a test called MarkPaid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }
	public enum InitializationFailureReason { PurchasingUnavailable }
	public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
	public enum PurchaseProcessingResult { Complete, Pending }

	public interface IPurchasingModule { }
	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(string productId);
		void ConfirmPendingPurchase(Product product);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> mProducts = new List<ProductDefinition>();

		/// <summary>
		/// The modules are ignored in this stub; Unity IAP uses them to choose the store.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			mProducts.Add(new ProductDefinition(id));
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id { get; private set; }
		internal ProductDefinition(string id) { this.id = id; }
	}

	// No store answers here, so there are no localized names or prices.
	public class ProductMetadata
	{
		public string localizedPriceString = string.Empty;
		public string localizedTitle = string.Empty;
		public string localizedDescription = string.Empty;
		public string isoCurrencyCode = string.Empty;
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public string receipt { get; internal set; }
		internal Product(ProductDefinition definition) { this.definition = definition; metadata = new ProductMetadata(); }
	}

	public class ProductCollection
	{
		public Product[] all { get; private set; }
		internal ProductCollection(Product[] all) { this.all = all; }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }
		internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
	}

	public static class UnityPurchasing
	{
		private static readonly List<string> sPaid = new List<string>();

		// For tests only: the next purchase of productId is paid.
		public static void MarkPaid(string productId)
		{
			lock (sPaid) sPaid.Add(productId);
		}

		internal static bool TakePaid(string productId)
		{
			lock (sPaid) return sPaid.Remove(productId);
		}

		/// <summary>
		/// OnInitialized runs at once, inside this call, and OnInitializeFailed is never called; in
		/// Unity IAP the listener hears back later, once the store has replied.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			listener.OnInitialized(new StoreController(listener, builder.mProducts.ConvertAll(d => new Product(d)).ToArray()), new Extensions());
		}

		private class Extensions : IExtensionProvider { }

		private class StoreController : IStoreController
		{
			private readonly IStoreListener mListener;
			public ProductCollection products { get; private set; }

			public StoreController(IStoreListener listener, Product[] all)
			{
				mListener = listener;
				products = new ProductCollection(all);
			}

			/// <summary>
			/// ProcessPurchase or OnPurchaseFailed is called before this method returns; in Unity
			/// IAP these callbacks come later, after the store answers.
			/// </summary>
			public void InitiatePurchase(string productId)
			{
				Product product = Array.Find(products.all, p => p.definition.id == productId);
				if (product == null) { mListener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable); return; }
				if (!TakePaid(productId)) { mListener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined); return; }
				product.receipt = "{\"Store\":\"Test\",\"TransactionID\":\"" + Guid.NewGuid().ToString("N") + "\",\"Payload\":\"" + productId + "\"}";
				if (mListener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete) ConfirmPendingPurchase(product);
			}

			public void ConfirmPendingPurchase(Product product)
			{
				product.receipt = null;
			}
		}
	}
}
