/*
 * Wraps a Java in-app purchase object that the static constructor fetches once from the Java
 * class's static instance method. Off Android the object is never fetched and every method returns
 * early, with IsFirstStart reporting true.
 */
using UnityEngine;

public class ZallavoInAppAndroid
{
	static AndroidJavaObject _plugin; 

	static ZallavoInAppAndroid()
	{
		if (Application.platform != RuntimePlatform.Android)
			return;

		//the class comes in from our jar file
		using( var pluginClass = new AndroidJavaClass( "com.gartatro.taptitans.ChinaInAppPurchase" ) ) 
			_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" ); //calls Plugin.instance
	}

	public static void ZallavoInAppBuyItem(string item,string gameObject) {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("InAppBuyItem",item,gameObject);
	}
	
	public static void ZallavoInAppInit() {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("InAppInit");
	}

	public static bool IsFirstStart() {
		if (Application.platform != RuntimePlatform.Android)
			return true;
		
		return _plugin.Call<bool>("IsFirstStart");
	}
}
