/*
 * A component that survives scene loads. On Start it initialises the purchase, WeChat and ads
 * plugins, then forwards each purchase message it receives to onInAppPurchaseFinish subscribers.
 */
using UnityEngine;

public class ZallavoInAppAndroidManager : MonoBehaviour
{
	public static event System.Action<string> onInAppPurchaseFinish;

	void Awake()
	{
		DontDestroyOnLoad(this);
	}
	
	void Start () {
		ZallavoInAppAndroid.ZallavoInAppInit();
		ZallavoWechatAndroid.ZallavoInitWechat();
    	ZallavoWechatAndroid.ZallavoInitMVAds();
    	
	}
	
	public void onInAppPurchaseEvent(string message) {
		Debug.Log("ZallavoInAppAndroidManager onInAppPurchaseEvent: "+message);
		if (onInAppPurchaseFinish != null) {
			onInAppPurchaseFinish(message);
		}
	}
}
