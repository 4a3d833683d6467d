using System;
using System.Linq;
using Dravora.Console.Api;
using Java.Security;
using Java.Security.Spec;
using Org.Json;
using Store;
using Xunit;

namespace Dravora.Tests {

	public class EncryptionHelperTests {
		internal const string Receipts = "[{\"identifier\":\"sword\",\"priceInCents\":199,\"purchaseDate\":\"2026-12-01\"},"
			+ "{\"identifier\":\"shield\",\"priceInCents\":299,\"purchaseDate\":\"2026-12-02\"}]";
		internal static readonly string[] ReceiptTexts = {
			"Receipt{identifier=sword, priceInCents=199, purchaseDate=2026-12-01}",
			"Receipt{identifier=shield, priceInCents=299, purchaseDate=2026-12-02}",
		};

		/// <summary>
		/// Static, so its key pair is made once and shared by every test in the class.
		/// </summary>
		internal static readonly StoreServer Store = new StoreServer ();

		static IPublicKey AppKey ()
		{
			return KeyFactory.GetInstance ("RSA").GeneratePublic (new X509EncodedKeySpec (Store.AppKey));
		}

		[Fact]
		public void DecryptsTheProductResponse ()
		{
			string response = Store.EncryptResponse ("{\"identifier\":\"sword\",\"name\":\"Sword\",\"priceInCents\":199}");

			Product product = DravoraEncryptionHelper.DecryptProductResponse (response, Store.AppKey);

			Assert.Equal ("Product{identifier=sword, name=Sword, priceInCents=199}", product.ToString ());
		}

		[Fact]
		public void DecryptsThePurchaseResponse ()
		{
			string purchase = "{\"identifier\":\"sword\",\"uniqueId\":\"order-1\"}";

			Assert.Equal (purchase, new DravoraEncryptionHelper ().DecryptPurchaseResponse (new JSONObject (Store.EncryptResponse (purchase)), AppKey ()));
		}

		[Fact]
		public void DecryptsTheReceiptResponse ()
		{
			var receipts = new DravoraEncryptionHelper ().DecryptReceiptResponse (new JSONObject (Store.EncryptResponse (Receipts)), AppKey ());

			Assert.Equal (ReceiptTexts, receipts.Select (receipt => receipt.ToString ()));
		}

		[Fact]
		public void ParsesReceiptsFromTextAndFromAnArray ()
		{
			var helper = new DravoraEncryptionHelper ();

			Assert.Equal (ReceiptTexts, helper.ParseJSONReceiptResponse (Receipts).Select (receipt => receipt.ToString ()));
			Assert.Equal (ReceiptTexts, helper.ParseJSONReceiptResponse (new JSONArray (Receipts)).Select (receipt => receipt.ToString ()));
		}

		[Fact]
		public void RefusesAResponseEncryptedByAnotherStore ()
		{
			// A new StoreServer has its own key pair, so decrypting with the shared store's key
			// fails in padding.
			string response = new StoreServer ().EncryptResponse ("{\"identifier\":\"sword\",\"name\":\"Sword\",\"priceInCents\":0}");

			var e = Assert.Throws<Java.Lang.Throwable> (() => DravoraEncryptionHelper.DecryptProductResponse (response, Store.AppKey));
			Assert.StartsWith ("javax.crypto.BadPaddingException", e.Message);
		}

		[Fact]
		public void MalformedResponseGivesTheJsonError ()
		{
			// "receipts" is not JSON, so org.json's parse error reaches the test unchanged.
			var e = Assert.Throws<Java.Lang.Throwable> (() => new DravoraEncryptionHelper ().ParseJSONReceiptResponse ("receipts"));
			Assert.StartsWith ("org.json.JSONException: Value receipts", e.Message);
		}
	}
}
