// Stand-in for the console SDK's Receipt: one purchase as the store's receipt response lists it.
package tv.dravora.console.api;

import org.json.JSONException;
import org.json.JSONObject;

public class Receipt {
	private final String identifier;
	private final int priceInCents;
	private final String purchaseDate;

	public Receipt (JSONObject receipt) throws JSONException {
		identifier = receipt.getString ("identifier");
		priceInCents = receipt.getInt ("priceInCents");
		purchaseDate = receipt.getString ("purchaseDate");
	}

	public String toString () {
		return "Receipt{identifier=" + identifier + ", priceInCents=" + priceInCents + ", purchaseDate=" + purchaseDate + "}";
	}
}
