// Stand-in for Android's KeyEvent: a key press or release.
package android.view;

public class KeyEvent extends InputEvent {
	public static final int ACTION_DOWN = 0;

	private final int action;
	private final int code;

	public KeyEvent (int action, int code) {
		this.action = action;
		this.code = code;
	}

	public int getAction () {
		return action;
	}

	public int getKeyCode () {
		return code;
	}
}
