// The host's part, as a game does it: controller input through the input mapper, and a purchasable for a
// product that the store describes. It completes no purchase.
using System;
using System.Text.Json;
using Android.App;
using Android.Views;
using Dravora.Console.Api;
using Dravora.Csharp;
using Store;

// First argument, else "sword"; used as both identifier and name.
string identifier = args.Length > 0 ? args [0] : "sword";

var activity = new Activity ();
// The mapper is set up before any event reaches it and shut down after both; the last input line
// asks whether the gamepad key still counts as handled input after shutdown.
DravoraInputMapper.Init (activity);
var key = new KeyEvent (KeyEventActions.Down, Keycode.ButtonA);
key.Source = InputSourceType.Gamepad;
Console.WriteLine ($"gamepad key dispatched: {DravoraInputMapper.DispatchKeyEvent (activity, key)}");
var stick = MotionEvent.Obtain (0, 0, MotionEventActions.Move, 0.5f, 0f, MetaKeyStates.None);
stick.Source = InputSourceType.Joystick;
Console.WriteLine ($"stick motion dispatched: {DravoraInputMapper.DispatchGenericMotionEvent (activity, stick)}");
DravoraInputMapper.Shutdown (activity);
Console.WriteLine ($"gamepad key handled after shutdown: {DravoraInputMapper.ShouldHandleInputEvent (key)}");

var store = new StoreServer ();
byte[] appKey = store.AppKey;
// With no argument this encrypts {"identifier":"sword","name":"sword","priceInCents":99}; the
// helper decrypts it with the store's public key.
string productResponse = store.EncryptResponse (JsonSerializer.Serialize (new { identifier, name = identifier, priceInCents = 99 }));
Product product = DravoraEncryptionHelper.DecryptProductResponse (productResponse, appKey);
Console.WriteLine ($"product: {product}");
// Built with a fresh GUID string and the same app key; the store then opens it with its private
// key below.
Purchasable purchasable = new PurchaseUtils (appKey).CreatePurchasable (product, Guid.NewGuid ().ToString ());
Console.WriteLine ($"purchasable: {purchasable}");
Console.WriteLine ($"the store finds in the request: {store.OpenRequest (purchasable)}");
