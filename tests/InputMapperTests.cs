/*
 * Drives the static DravoraInputMapper through one activity's lifecycle and checks which events it
 * claims. Init, a temporary SetEnableControllerDispatch(false) and Shutdown each change shared
 * state, so the asserts hold only in this order, using a gamepad button, a keyboard key and a
 * joystick motion.
 */
using System;
using Android.App;
using Android.Views;
using Dravora.Console.Api;
using Xunit;

namespace Dravora.Tests {

	public class InputMapperTests {
		/// <summary>
		/// Builds a key-down event and tags its source, which is what separates controller keys
		/// from keyboard keys in these asserts.
		/// </summary>
		static KeyEvent Key (Keycode code, InputSourceType source)
		{
			var key = new KeyEvent (KeyEventActions.Down, code);
			key.Source = source;
			return key;
		}

		[Fact]
		public void MapsControllerInputForTheActivityBetweenInitAndShutdown ()
		{
			var activity = new Activity ();
			KeyEvent gamepadKey = Key (Keycode.ButtonA, InputSourceType.Gamepad), keyboardKey = Key (Keycode.A, InputSourceType.Keyboard);
			MotionEvent stick = MotionEvent.Obtain (0, 0, MotionEventActions.Move, 0.5f, -0.5f, MetaKeyStates.None);
			stick.Source = InputSourceType.Joystick;

			DravoraInputMapper.Init (activity);
			Assert.True (DravoraInputMapper.ShouldHandleInputEvent (gamepadKey));
			Assert.True (DravoraInputMapper.DispatchKeyEvent (activity, gamepadKey));
			Assert.True (DravoraInputMapper.ShouldHandleInputEvent (stick));
			Assert.True (DravoraInputMapper.DispatchGenericMotionEvent (activity, stick));
			Assert.False (DravoraInputMapper.ShouldHandleInputEvent (keyboardKey));
			Assert.False (DravoraInputMapper.DispatchKeyEvent (activity, keyboardKey));
			// A gamepad key sent with an activity other than the one given to Init is expected to
			// go unhandled.
			Assert.False (DravoraInputMapper.DispatchKeyEvent (new Activity (), gamepadKey));

			DravoraInputMapper.SetEnableControllerDispatch (false);
			Assert.False (DravoraInputMapper.ShouldHandleInputEvent (gamepadKey));
			Assert.False (DravoraInputMapper.DispatchKeyEvent (activity, gamepadKey));
			Assert.False (DravoraInputMapper.DispatchGenericMotionEvent (activity, stick));
			// Dispatch is switched back on so that the false results after Shutdown come from
			// Shutdown alone.
			DravoraInputMapper.SetEnableControllerDispatch (true);

			DravoraInputMapper.Shutdown (activity);
			Assert.False (DravoraInputMapper.ShouldHandleInputEvent (gamepadKey));
			Assert.False (DravoraInputMapper.DispatchKeyEvent (activity, gamepadKey));
			Assert.False (DravoraInputMapper.DispatchGenericMotionEvent (activity, stick));
		}
	}
}
