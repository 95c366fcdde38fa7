/*
 * Calls native functions linked into the iOS app binary, which DllImport reaches through the
 * __Internal library name. Each wrapper runs only on iPhone players. Elsewhere pNsStr returns an
 * empty string and the other wrappers do nothing.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

public class ZallavoWechatIOS {

	#region IOS wechat C 库引用
    [DllImport("__Internal")]
    private static extern void _zallavoWechatInit();
    
    [DllImport("__Internal")]
    private static extern void _zallavoSimpleMessage();

	[DllImport("__Internal")]
	private static extern String Unity3dGetClipBoardContent( );
    #endregion
	
	public static void ZallavoInitWechat()
	{
		if (Application.platform != RuntimePlatform.IPhonePlayer)
			return;

		_zallavoWechatInit();
	}
	
	public static void ZallavoSimpleMessage()
	{
		if (Application.platform != RuntimePlatform.IPhonePlayer)
			return;
		
		_zallavoSimpleMessage();
	}

	//获取剪贴板内容
	public static string pNsStr() 
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{ 
			return Unity3dGetClipBoardContent();
		} 
		return string.Empty;
	}


}
