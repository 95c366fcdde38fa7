using UnityEngine;
using Xunit;

// The wrappers pick their Java object once, in their static constructors, so the platform is
// Android before anything first touches them.
public class AndroidScene
{
    /// <summary>
    /// Holds only the output written while AddComponent ran, which is the manager's Awake followed
    /// by its Start.
    /// </summary>
    public readonly string startLog;

    public AndroidScene()
    {
        Application.platform = RuntimePlatform.Android;
        // AddComponent runs Awake and Start synchronously, so Logged captures every call they
        // make.
        startLog = Scene.Logged(() => new GameObject("ZallavoInAppAndroidManager").AddComponent<ZallavoInAppAndroidManager>());
    }
}

/// <summary>
/// xUnit builds one AndroidScene and shares it across every test in this class, so the manager
/// object and the Android platform setting persist from one test to the next.
/// </summary>
public class PluginWrapperTests : IClassFixture<AndroidScene>
{
    readonly AndroidScene scene;

    public PluginWrapperTests(AndroidScene scene)
    {
        this.scene = scene;
    }

    [Fact]
    public void StartInitialisesPurchasesWechatAndAds()
    {
        Assert.Contains("com.gartatro.taptitans.ChinaInAppPurchase.InAppInit()", scene.startLog);
        Assert.Contains("cn.zallavo.wx.ZallavoWechat.initWechat()", scene.startLog);
        Assert.Contains("cn.zallavo.wx.ZallavoWechat.initMVAds()", scene.startLog);
    }

    [Fact]
    public void WrappersReachThePluginWithTheirArguments()
    {
        var log = Scene.Logged(() =>
        {
            ZallavoInAppAndroid.ZallavoInAppBuyItem("diamonds_60", "Shop");
            ZallavoWechatAndroid.ZallavoSimpleMessage("你好");
            ZallavoWechatAndroid.ZallavoShowMVAds();
            ZallavoInAppAndroid.IsFirstStart();
        });
        Assert.Contains("com.gartatro.taptitans.ChinaInAppPurchase.InAppBuyItem(diamonds_60, Shop)", log);
        Assert.Contains("cn.zallavo.wx.ZallavoWechat.wechatSimpleMessage(你好)", log);
        Assert.Contains("cn.zallavo.wx.ZallavoWechat.showMVAds()", log);
        Assert.Contains("com.gartatro.taptitans.ChinaInAppPurchase.IsFirstStart()", log);
    }

    [Fact]
    public void PurchaseEventRaisesTheMessage()
    {
        string raised = null;
        ZallavoInAppAndroidManager.onInAppPurchaseFinish += m => raised = m;

        // SendMessage finds the named method by reflection and passes the payload through as it
        // is; the event gets the same string.
        GameObject.Find("ZallavoInAppAndroidManager").SendMessage("onInAppPurchaseEvent", "diamonds_60:ok");
        Assert.Equal("diamonds_60:ok", raised);
    }

    [Fact]
    public void OffDeviceTheWrappersCallNoPlugin()
    {
        // The finally block puts Android back so the shared fixture still sees Android in whatever
        // test runs next.
        Application.platform = RuntimePlatform.LinuxEditor;
        try
        {
            bool firstStart = false;
            MSDKUserInfo loginUserInfo = null;
            var log = Scene.Logged(() =>
            {
                ZallavoInAppAndroid.ZallavoInAppInit();
                ZallavoInAppAndroid.ZallavoInAppBuyItem("diamonds_60", "Shop");
                firstStart = ZallavoInAppAndroid.IsFirstStart();
                ZallavoWechatAndroid.ZallavoInitWechat();
                ZallavoWechatAndroid.ZallavoSimpleMessage("hi");
                ZallavoWechatAndroid.ZallavoInitMVAds();
                ZallavoWechatAndroid.ZallavoShowMVAds();
                ZallavoWechatIOS.ZallavoInitWechat();
                ZallavoWechatIOS.ZallavoSimpleMessage();
                loginUserInfo = MSDKIOSBinding.getLoginUserInfo();
            });
            // An empty log means none of these calls reached AndroidJavaObject.log.
            Assert.Equal("", log);
            Assert.True(firstStart);
            Assert.Equal("", ZallavoWechatIOS.pNsStr());
            // Off the device the binding still returns an object, with default fields, rather than
            // null.
            Assert.Equal((0, 0, null), (loginUserInfo.flag, loginUserInfo.platform, loginUserInfo.open_id));
        }
        finally
        {
            Application.platform = RuntimePlatform.Android;
        }
    }
}
