using System;
using UnityEngine;
using System.Runtime.InteropServices;
using Prime31;


public class MSDKIOSBinding
{
	#if UNITY_IPHONE
	[DllImport("__Internal")]
	private static extern void _msdkInit();

    [DllImport("__Internal")]
    private static extern string _msdkLoginStatus();

    [DllImport("__Internal")]
    private static extern void _msdkLogin(int platform);

    [DllImport("__Internal")]
    private static extern void _msdkLogout();

    [DllImport("__Internal")]
    private static extern void _msdkGetUserInfo();

    [DllImport("__Internal")]
    private static extern void _msdkGetGameFriendsInfo();

    [DllImport("__Internal")]
    private static extern void _msdkShareToWeixinGameFriend(string fopenid, string title, string description, string mediaid, string extinfo, string media_tag_name);

    [DllImport("__Internal")]
    private static extern void _msdkShareToWeixinFriend(string title, string description, string media_tag_name, string thumbImgData, int thumbImgDataLen, string messageExt);

    [DllImport("__Internal")]
    private static extern void _msdkShareToWeixinWithPhoto(MSDKWechatScene scene, string mediaTagName, string messageExt, string messageAction, ShareType shareType, string description, string name);

    [DllImport("__Internal")]
    private static extern void _msdkShareToWeixinWithURL(MSDKWechatScene scene, string title, string desc, string url, string mediaTagName, string thumbImgData, int thumbImgDataLen, string messageExt);

    [DllImport("__Internal")]
    private static extern void _msdkShareToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl, string previewText, string gameTag, string extMsdkInfo);

    [DllImport("__Internal")]
    private static extern void _msdkShareToQQ(int scene, string title, string description, string url, string imgData, int imgDataLen);

    [DllImport("__Internal")]
    private static extern void _msdkShareToQQWithPhoto(MSDKQQScene scene, ShareType shareType, string description, string name);
#endif

    public static void init()
    {
#if UNITY_IPHONE
		if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _msdkInit();
        }
#endif
    }

    public static MSDKUserInfo getLoginUserInfo()
    {
#if UNITY_IPHONE && !UNITY_EDITOR
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			string json = _msdkLoginStatus();
            if (json != null && json != String.Empty)
            {
                return MSDKUserInfo.userInfoFromJson(json);
            }
        }
#endif
        return new MSDKUserInfo();
    }

    public static void login(MSDKPlatform platform)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer)
             _msdkLogin((int)platform);
#endif
    }

    public static void logout()
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _msdkLogout();
#endif
    }

    public static void getUserInfo()
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            _msdkGetUserInfo();
#endif
    }

    public static void getGameFriendsInfo()
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform != (int)MSDKPlatform.GUEST)
            _msdkGetGameFriendsInfo();
#endif
    }

    public static void shareToWeixinGameFriend(string fopenid, string title, string description)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.WECHAT)
            shareToWeixinGameFriend(fopenid, title, description, String.Empty, String.Empty, String.Empty);
#endif
    }

    public static void shareToWeixinGameFriend(string fopenid, string title, string description, string mediaid, string extinfo, string media_tag_name)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.WECHAT)
            _msdkShareToWeixinGameFriend(fopenid, title, description, mediaid, extinfo, media_tag_name);
#endif
    }

    public static void shareToWeixinFriend(string title, string description, string thumbImgData, int thumbImgDataLen)
    {
        shareToWeixinFriend(title, description, String.Empty, thumbImgData, thumbImgDataLen, String.Empty);
    }

    public static void shareToWeixinFriend(string title, string description, string media_tag_name, string thumbImgData, int thumbImgDataLen, string messageExt)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.WECHAT)
            _msdkShareToWeixinFriend(title, description, media_tag_name, thumbImgData, thumbImgDataLen, messageExt);
#endif
    }

    public static void shareToWeixinWithPhoto(MSDKWechatScene scene, ShareType shareType, string description, string name)
    {
        shareToWeixinWithPhoto(scene, String.Empty, String.Empty, String.Empty, shareType, description, name);
    }

    public static void shareToWeixinWithPhoto(MSDKWechatScene scene, string mediaTagName, string messageExt, string messageAction, ShareType shareType, string description, string name)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.WECHAT)
            _msdkShareToWeixinWithPhoto(scene, mediaTagName, messageExt, messageAction, shareType, description, name);
#endif
    }

    public static void shareToWeixinWithURL(MSDKWechatScene scene, string title, string desc, string url, string thumbImgData, int thumbImgDataLen)
    {
        shareToWeixinWithURL(scene, title, desc, url, String.Empty, thumbImgData, thumbImgDataLen, String.Empty);
    }

    public static void shareToWeixinWithURL(MSDKWechatScene scene, string title, string desc, string url, string mediaTagName, string thumbImgData, int thumbImgDataLen, string messageExt)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.WECHAT)
            _msdkShareToWeixinWithURL(scene, title, desc, url, mediaTagName, thumbImgData, thumbImgDataLen, messageExt);
#endif
    }

    public static void shareToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl)
    {
        shareToQQGameFriend(act, fopenid, title, summary, targetUrl, imgUrl, String.Empty, String.Empty, String.Empty);
    }

    public static void shareToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl, string previewText, string gameTag, string extMsdkInfo)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.QQ)
            _msdkShareToQQGameFriend(act, fopenid, title, summary, targetUrl, imgUrl, previewText, gameTag, extMsdkInfo);
#endif
    }

    public static void shareToQQ(MSDKQQScene scene, string title, string description, string url, string imgData)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.QQ)
            _msdkShareToQQ((int)scene, title, description, url, imgData, 0);
#endif
    }

    public static void shareToQQWithPhoto(MSDKQQScene scene, ShareType shareType, string description, string name)
    {
#if UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer && MSDKIOSManager.instance.tencentUserInfo.platform == (int)MSDKPlatform.QQ)
            _msdkShareToQQWithPhoto(scene, shareType, description, name);
#endif
    }

}
