// Stand-in for the SDK's PurchaseUtils, the Java helper made for C# games: only the members that the binding calls.
package dravora.csharp;

import java.security.GeneralSecurityException;
import java.security.KeyFactory;
import java.security.PublicKey;
import java.security.spec.X509EncodedKeySpec;
import java.util.List;
import org.json.JSONException;
import org.json.JSONObject;
import tv.dravora.console.api.DravoraEncryptionHelper;
import tv.dravora.console.api.Product;
import tv.dravora.console.api.Purchasable;
import tv.dravora.console.api.Receipt;

public class PurchaseUtils {
	private final PublicKey appKey;
	private final DravoraEncryptionHelper helper = new DravoraEncryptionHelper ();

	public PurchaseUtils (byte[] appKey) throws GeneralSecurityException {
		this.appKey = KeyFactory.getInstance ("RSA").generatePublic (new X509EncodedKeySpec (appKey));
	}

	/** The request names the product and the unique id, encrypted with the app key so that only the store opens it. */
	public Purchasable CreatePurchasable (Product product, String uniqueId) throws GeneralSecurityException, JSONException {
		String request = new JSONObject ().put ("identifier", product.getIdentifier ()).put ("uniqueId", uniqueId).toString ();
		return new Purchasable (product.getIdentifier (), DravoraEncryptionHelper.encrypt (request, appKey).toString ());
	}

	public List<Receipt> CreateReceiptsFromResponse (String response) throws GeneralSecurityException, JSONException {
		return helper.decryptReceiptResponse (new JSONObject (response), appKey);
	}

	/** True only when the store's purchase response names this product and this request's unique id. */
	public boolean IsPurchaseResponseMatching (String response, Product product, String uniqueId) throws GeneralSecurityException, JSONException {
		JSONObject purchase = new JSONObject (helper.decryptPurchaseResponse (new JSONObject (response), appKey));
		return product.getIdentifier ().equals (purchase.getString ("identifier")) && uniqueId.equals (purchase.getString ("uniqueId"));
	}
}
