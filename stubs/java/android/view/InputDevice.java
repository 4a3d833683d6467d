// Stand-in for Android's InputDevice: only its input source constants.
package android.view;

public final class InputDevice {
	public static final int SOURCE_KEYBOARD = 0x00000101;
	public static final int SOURCE_DPAD = 0x00000201;
	public static final int SOURCE_GAMEPAD = 0x00000401;
	public static final int SOURCE_JOYSTICK = 0x01000010;
}
