// Stand-in for Android's Activity: only the input callbacks that the input mapper hands events to.
package android.app;

import android.view.KeyEvent;
import android.view.MotionEvent;

public class Activity {
	public boolean onKeyDown (int keyCode, KeyEvent event) {
		return false;
	}

	public boolean onKeyUp (int keyCode, KeyEvent event) {
		return false;
	}

	public boolean onGenericMotionEvent (MotionEvent event) {
		return false;
	}
}
