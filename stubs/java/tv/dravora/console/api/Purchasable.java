// Stand-in for the console SDK's Purchasable: a product to buy, with its encrypted purchase request.
package tv.dravora.console.api;

public class Purchasable {
	private final String productId;
	private final String request;

	public Purchasable (String productId, String request) {
		this.productId = productId;
		this.request = request;
	}

	public String getRequest () {
		return request;
	}

	public String toString () {
		return "Purchasable{productId=" + productId + "}";
	}
}
