/*
 * Checks how bound Java objects map back to managed types through their JNI handles. Registered
 * classes return as their own wrapper types, managed subclasses reach the bound Java code, and an
 * unregistered Java class comes back as a plain Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Dravora.Console.Api;
using Xunit;

namespace Dravora.Tests {

	public class RuntimeTests {
		class GameMapper : DravoraInputMapper {
		}

		class GameHelper : DravoraEncryptionHelper {
		}

		[Fact]
		public void BoundObjectsComeBackAsTheirRegisteredTypes ()
		{
			var helper = new DravoraEncryptionHelper ();
			var mapper = new DravoraInputMapper ();

			Assert.StartsWith ("tv.dravora.console.api.DravoraEncryptionHelper@", helper.ToString ());
			// DoNotTransfer leaves the handle owned by helper, so the lookup does not take its
			// reference.
			Assert.IsType<DravoraEncryptionHelper> (Java.Lang.Object.GetObject<Java.Lang.Object> (helper.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.IsType<DravoraInputMapper> (Java.Lang.Object.GetObject<Java.Lang.Object> (mapper.Handle, JniHandleOwnership.DoNotTransfer));
			// A managed subclass is made as its nearest bound Java class, and its calls reach the Java code.
			Assert.StartsWith ("tv.dravora.console.api.DravoraInputMapper@", new GameMapper ().ToString ());
			Assert.Empty (new GameHelper ().ParseJSONReceiptResponse ("[]"));
		}

		[Fact]
		public void AClassWithNoEntryStaysAPlainObject ()
		{
			// TransferLocalRef hands the new string's local reference to the returned wrapper.
			Assert.IsType<Java.Lang.Object> (Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.NewString ("text"), JniHandleOwnership.TransferLocalRef));
		}
	}
}
