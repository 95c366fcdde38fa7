// The start: plays the Unity host's part for the scripts and no more. It creates the three objects
// that the game's scene holds, prints every event of their managers, and delivers each standard
// input line "<object> <method> <payload>" as the native SDKs' UnitySendMessage does.
using System;
using UnityEngine;

// An optional first argument names a RuntimePlatform member, such as "Android". Enum.Parse is
// case-sensitive and throws on an unknown name. The platform is set here because AddComponent
// below runs Awake and Start straight away.
if (args.Length > 0)
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);

// These names must match the first word of each input line exactly, because GameObject.Find looks
// objects up by name.
new GameObject("MSDKAndroidManager").AddComponent<MSDKAndroidManager>();
new GameObject("MSDKIOSManager").AddComponent<MSDKIOSManager>();
new GameObject("ZallavoInAppAndroidManager").AddComponent<ZallavoInAppAndroidManager>();

// Events fire only when an input line reaches the matching callback; Print shows the result
// through its ToString.
MSDKAndroidManager.didOnLoginEvent += r => Print("MSDKAndroidManager.didOnLoginEvent", r);
MSDKAndroidManager.didOnRelationEvent += r => Print("MSDKAndroidManager.didOnRelationEvent", r);
MSDKAndroidManager.didOnShareEvent += r => Print("MSDKAndroidManager.didOnShareEvent", r);
MSDKAndroidManager.didOnWakeupEvent += r => Print("MSDKAndroidManager.didOnWakeupEvent", r);
MSDKAndroidManager.didOnPaymentSuccessfulEvent += r => Print("MSDKAndroidManager.didOnPaymentSuccessfulEvent", r);
MSDKAndroidManager.didOnPaymentCancelledEvent += r => Print("MSDKAndroidManager.didOnPaymentCancelledEvent", r);
MSDKAndroidManager.didOnPaymentFailedEvent += r => Print("MSDKAndroidManager.didOnPaymentFailedEvent", r);
MSDKAndroidManager.didOnPaymentNeedLoginEvent += r => Print("MSDKAndroidManager.didOnPaymentNeedLoginEvent", r);
MSDKIOSManager.didOnLoginEvent += r => Print("MSDKIOSManager.didOnLoginEvent", r);
MSDKIOSManager.didOnRelationEvent += r => Print("MSDKIOSManager.didOnRelationEvent", r);
MSDKIOSManager.didOnShareEvent += r => Print("MSDKIOSManager.didOnShareEvent", r);
MSDKIOSManager.didOnPaymentSuccessfulEvent += r => Print("MSDKIOSManager.didOnPaymentSuccessfulEvent", r);
MSDKIOSManager.didOnPaymentCancelledEvent += r => Print("MSDKIOSManager.didOnPaymentCancelledEvent", r);
MSDKIOSManager.didOnPaymentFailedEvent += r => Print("MSDKIOSManager.didOnPaymentFailedEvent", r);
ZallavoInAppAndroidManager.onInAppPurchaseFinish += r => Print("ZallavoInAppAndroidManager.onInAppPurchaseFinish", r);

string line;
// Reading stops at end of input, when ReadLine returns null.
while ((line = Console.ReadLine()) != null)
{
    // A count of 3 keeps the payload whole, spaces included: in "MSDKIOSManager didOnShareNotify
    // {"desc":"a b"}" the third part is the whole JSON text.
    var parts = line.Split(' ', 3);
    var target = GameObject.Find(parts[0]);
    // parts[0] always exists, so Find is safe to call before the length check. An unknown method
    // name does not print this usage line; SendMessage logs that the method has no receiver
    // instead.
    if (target == null || parts.Length < 3)
        Console.WriteLine("usage: <MSDKAndroidManager|MSDKIOSManager|ZallavoInAppAndroidManager> <method> <payload>");
    else
        target.SendMessage(parts[1], parts[2]);
}

static void Print(string eventName, object result)
{
    Console.WriteLine(eventName + ": " + result);
}
