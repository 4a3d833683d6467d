// Stand-in for the console SDK's Product: a store product as the store's product response describes it.
package tv.dravora.console.api;

import org.json.JSONException;
import org.json.JSONObject;

public class Product {
	private final String identifier;
	private final String name;
	private final int priceInCents;

	public Product (JSONObject product) throws JSONException {
		identifier = product.getString ("identifier");
		name = product.getString ("name");
		priceInCents = product.getInt ("priceInCents");
	}

	public String getIdentifier () {
		return identifier;
	}

	public String toString () {
		return "Product{identifier=" + identifier + ", name=" + name + ", priceInCents=" + priceInCents + "}";
	}
}
