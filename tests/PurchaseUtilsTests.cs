/*
 * Checks that PurchaseUtils, keyed with the shared store's AppKey, seals purchase requests for
 * that store and reads its encrypted responses. Products are made by encrypting JSON on the store
 * and decrypting it through DravoraEncryptionHelper, so they arrive as the app would receive them.
 */
using System;
using System.Linq;
using Dravora.Console.Api;
using Dravora.Csharp;
using Store;
using Xunit;

namespace Dravora.Tests {

	public class PurchaseUtilsTests {
		static readonly StoreServer Store = EncryptionHelperTests.Store;

		static Product StoreProduct (string identifier)
		{
			// The identifier doubles as the name, so for "sword" the JSON is
			// {"identifier":"sword","name":"sword","priceInCents":199}.
			string response = Store.EncryptResponse ("{\"identifier\":\"" + identifier + "\",\"name\":\"" + identifier + "\",\"priceInCents\":199}");
			return DravoraEncryptionHelper.DecryptProductResponse (response, Store.AppKey);
		}

		[Fact]
		public void CreatesAPurchasableThatOnlyTheStoreOpens ()
		{
			Purchasable purchasable = new PurchaseUtils (Store.AppKey).CreatePurchasable (StoreProduct ("sword"), "order-1");

			Assert.Equal ("Purchasable{productId=sword}", purchasable.ToString ());
			Assert.Equal ("{\"identifier\":\"sword\",\"uniqueId\":\"order-1\"}", Store.OpenRequest (purchasable));
			// A second StoreServer is expected to throw when opening the same request.
			Assert.Throws<Java.Lang.Throwable> (() => new StoreServer ().OpenRequest (purchasable));
		}

		[Fact]
		public void MatchesOnlyAResponseForThatProductAndUniqueId ()
		{
			var utils = new PurchaseUtils (Store.AppKey);
			string response = Store.EncryptResponse ("{\"identifier\":\"sword\",\"uniqueId\":\"order-1\"}");

			Assert.True (utils.IsPurchaseResponseMatching (response, StoreProduct ("sword"), "order-1"));
			// A match needs both the product identifier and the unique id to agree, and changing
			// either one gives false.
			Assert.False (utils.IsPurchaseResponseMatching (response, StoreProduct ("sword"), "order-2"));
			Assert.False (utils.IsPurchaseResponseMatching (response, StoreProduct ("shield"), "order-1"));
		}

		[Fact]
		public void CreatesReceiptsFromTheResponse ()
		{
			var receipts = new PurchaseUtils (Store.AppKey).CreateReceiptsFromResponse (Store.EncryptResponse (EncryptionHelperTests.Receipts));

			Assert.Equal (EncryptionHelperTests.ReceiptTexts, receipts.Select (receipt => receipt.ToString ()));
		}

		[Fact]
		public void AResponseThatIsNoJsonGivesAnException ()
		{
			var e = Assert.Throws<Java.Lang.Throwable> (() => new PurchaseUtils (Store.AppKey).IsPurchaseResponseMatching ("paid", StoreProduct ("sword"), "order-1"));
			// Input that is not JSON surfaces as the Java JSONException rather than as a false
			// result.
			Assert.StartsWith ("org.json.JSONException", e.Message);
		}
	}
}
