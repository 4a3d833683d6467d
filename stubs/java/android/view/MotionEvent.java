// Stand-in for Android's MotionEvent: a pointer or stick movement. The input mapper reads only its source.
package android.view;

public final class MotionEvent extends InputEvent {
	private MotionEvent () {
	}

	public static MotionEvent obtain (long downTime, long eventTime, int action, float x, float y, int metaState) {
		return new MotionEvent ();
	}
}
