// Stand-in for Android's InputEvent: the source of an input event.
package android.view;

public abstract class InputEvent {
	private int source;

	public int getSource () {
		return source;
	}

	public void setSource (int source) {
		this.source = source;
	}

	/** True when the event's source has every bit of the given source. */
	public boolean isFromSource (int source) {
		return (this.source & source) == source;
	}
}
