// Stand-in for the console store's server: it owns the RSA key pair whose public half is the app key,
// and encrypts what it is handed into the response form that the SDK's helper decrypts, and opens purchase requests. It approves nothing by itself.
package store;

import java.security.GeneralSecurityException;
import java.security.KeyPair;
import java.security.KeyPairGenerator;
import org.json.JSONException;
import org.json.JSONObject;
import tv.dravora.console.api.DravoraEncryptionHelper;
import tv.dravora.console.api.Purchasable;

public class StoreServer {
	private final KeyPair keys;

	public StoreServer () throws GeneralSecurityException {
		KeyPairGenerator generator = KeyPairGenerator.getInstance ("RSA");
		generator.initialize (2048);
		keys = generator.generateKeyPair ();
	}

	/** The store's public key, X.509-encoded. */
	public byte[] getAppKey () {
		return keys.getPublic ().getEncoded ();
	}

	public String encryptResponse (String document) throws GeneralSecurityException, JSONException {
		return DravoraEncryptionHelper.encrypt (document, keys.getPrivate ()).toString ();
	}

	/** The purchase request that the app encrypted with the app key. */
	public String openRequest (Purchasable purchasable) throws GeneralSecurityException, JSONException {
		return DravoraEncryptionHelper.decrypt (new JSONObject (purchasable.getRequest ()), keys.getPrivate ());
	}
}
