// Stand-in for the console SDK's DravoraInputMapper, in place of the console's controller handling:
// only the members that the binding calls.
package tv.dravora.console.api;

import android.app.Activity;
import android.view.InputDevice;
import android.view.InputEvent;
import android.view.KeyEvent;
import android.view.MotionEvent;

public class DravoraInputMapper {
	private static Activity activity;
	private static boolean controllerDispatch = true;

	/** Starts mapping input for the activity. */
	public static void init (Activity activity) {
		DravoraInputMapper.activity = activity;
	}

	/** Ends mapping input for the activity. */
	public static void shutdown (Activity activity) {
		if (DravoraInputMapper.activity == activity)
			DravoraInputMapper.activity = null;
	}

	public static void setEnableControllerDispatch (boolean enabled) {
		controllerDispatch = enabled;
	}

	/** True when mapping and dispatch are on and the event comes from a controller. */
	public static boolean shouldHandleInputEvent (InputEvent event) {
		return activity != null && controllerDispatch && (event.isFromSource (InputDevice.SOURCE_GAMEPAD)
			|| event.isFromSource (InputDevice.SOURCE_JOYSTICK) || event.isFromSource (InputDevice.SOURCE_DPAD));
	}

	/** Hands the key event to the activity that was set up, as Android does, and says whether it took it. */
	public static boolean dispatchKeyEvent (Activity activity, KeyEvent event) {
		if (activity != DravoraInputMapper.activity || !shouldHandleInputEvent (event))
			return false;
		if (event.getAction () == KeyEvent.ACTION_DOWN)
			activity.onKeyDown (event.getKeyCode (), event);
		else
			activity.onKeyUp (event.getKeyCode (), event);
		return true;
	}

	public static boolean dispatchGenericMotionEvent (Activity activity, MotionEvent event) {
		if (activity != DravoraInputMapper.activity || !shouldHandleInputEvent (event))
			return false;
		activity.onGenericMotionEvent (event);
		return true;
	}
}
