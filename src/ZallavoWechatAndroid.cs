/*
 * Wraps a Java WeChat and ads object that the static constructor fetches once from the Java
 * class's static instance method. On other platforms the object stays null, and each method
 * returns before touching it.
 */
using UnityEngine;

public class ZallavoWechatAndroid
{
	static AndroidJavaObject _plugin; 

	static ZallavoWechatAndroid()
	{
		if (Application.platform != RuntimePlatform.Android)
			return;

		//the class comes in from our jar file
		using( var pluginClass = new AndroidJavaClass( "cn.zallavo.wx.ZallavoWechat" ) ) 
			_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" ); //calls Plugin.instance
	}

	public static void ZallavoInitWechat() {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("initWechat");
	}

	/// <summary>
	/// The message text is passed to the Java method as its only argument.
	/// </summary>
	public static void ZallavoSimpleMessage(string message) {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("wechatSimpleMessage",message);
	}

	/// <summary>
	/// Called once from ZallavoInAppAndroidManager.Start.
	/// </summary>
	public static void ZallavoInitMVAds() {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("initMVAds");
	}

	public static void ZallavoShowMVAds() {
		if (Application.platform != RuntimePlatform.Android)
			return;
		
		_plugin.Call("showMVAds");
	}


}
