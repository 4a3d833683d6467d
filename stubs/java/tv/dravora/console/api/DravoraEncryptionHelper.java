// Stand-in for the console SDK's DravoraEncryptionHelper: only the members that the binding and the other stand-ins call.
package tv.dravora.console.api;

import java.nio.charset.StandardCharsets;
import java.security.GeneralSecurityException;
import java.security.Key;
import java.security.KeyFactory;
import java.security.PublicKey;
import java.security.SecureRandom;
import java.security.spec.X509EncodedKeySpec;
import java.util.ArrayList;
import java.util.Base64;
import java.util.List;
import javax.crypto.Cipher;
import javax.crypto.KeyGenerator;
import javax.crypto.SecretKey;
import javax.crypto.spec.GCMParameterSpec;
import javax.crypto.spec.SecretKeySpec;
import org.json.JSONArray;
import org.json.JSONException;
import org.json.JSONObject;

public class DravoraEncryptionHelper {
	/**
	 * Encrypts a document into the form that the store and the app exchange: {"key", "iv", "blob"}, each
	 * base64: a fresh AES key encrypted with the RSA key, the AES-GCM nonce, and the document encrypted with the AES key.
	 */
	public static JSONObject encrypt (String document, Key rsaKey) throws GeneralSecurityException, JSONException {
		SecretKey aesKey = KeyGenerator.getInstance ("AES").generateKey ();
		byte[] iv = new byte [12];
		new SecureRandom ().nextBytes (iv);
		Cipher rsa = Cipher.getInstance ("RSA/ECB/PKCS1Padding");
		rsa.init (Cipher.ENCRYPT_MODE, rsaKey);
		Cipher aes = Cipher.getInstance ("AES/GCM/NoPadding");
		aes.init (Cipher.ENCRYPT_MODE, aesKey, new GCMParameterSpec (128, iv));
		Base64.Encoder base64 = Base64.getEncoder ();
		return new JSONObject ()
			.put ("key", base64.encodeToString (rsa.doFinal (aesKey.getEncoded ())))
			.put ("iv", base64.encodeToString (iv))
			.put ("blob", base64.encodeToString (aes.doFinal (document.getBytes (StandardCharsets.UTF_8))));
	}

	/** Opens what encrypt made, with the other key of the RSA pair. */
	public static String decrypt (JSONObject encrypted, Key rsaKey) throws GeneralSecurityException, JSONException {
		Base64.Decoder base64 = Base64.getDecoder ();
		Cipher rsa = Cipher.getInstance ("RSA/ECB/PKCS1Padding");
		rsa.init (Cipher.DECRYPT_MODE, rsaKey);
		Cipher aes = Cipher.getInstance ("AES/GCM/NoPadding");
		aes.init (Cipher.DECRYPT_MODE, new SecretKeySpec (rsa.doFinal (base64.decode (encrypted.getString ("key"))), "AES"),
			new GCMParameterSpec (128, base64.decode (encrypted.getString ("iv"))));
		return new String (aes.doFinal (base64.decode (encrypted.getString ("blob"))), StandardCharsets.UTF_8);
	}

	/** The app key is the store's public key, X.509-encoded. */
	public static Product decryptProductResponse (String productResponse, byte[] appKey) throws GeneralSecurityException, JSONException {
		PublicKey key = KeyFactory.getInstance ("RSA").generatePublic (new X509EncodedKeySpec (appKey));
		return new Product (new JSONObject (decrypt (new JSONObject (productResponse), key)));
	}

	public String decryptPurchaseResponse (JSONObject encryptedResponse, PublicKey appKey) throws GeneralSecurityException, JSONException {
		return decrypt (encryptedResponse, appKey);
	}

	public List<Receipt> decryptReceiptResponse (JSONObject encryptedResponse, PublicKey appKey) throws GeneralSecurityException, JSONException {
		return parseJSONReceiptResponse (decrypt (encryptedResponse, appKey));
	}

	public List<Receipt> parseJSONReceiptResponse (String receiptResponse) throws JSONException {
		return parseJSONReceiptResponse (new JSONArray (receiptResponse));
	}

	public List<Receipt> parseJSONReceiptResponse (JSONArray receiptArray) throws JSONException {
		List<Receipt> receipts = new ArrayList<> ();
		for (int i = 0; i < receiptArray.length (); i++)
			receipts.add (new Receipt (receiptArray.getJSONObject (i)));
		return receipts;
	}
}
