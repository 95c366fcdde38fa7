using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MSDKAndroidCallbackTests
{
    [Fact]
    public void LoginStoresAndRaisesTheUserInfo()
    {
        MSDKUserInfo raised = null;
        MSDKAndroidManager.didOnLoginEvent += r => raised = r;

        Scene.Send<MSDKAndroidManager>("didOnLoginNotify", """{"flag":0,"desc":"ok","platform":1,"open_id":"A","user_id":"U","pf":"p","pf_key":"pk","open_key":"ok1","access_key":"ak"}""");
        Assert.Same(raised, MSDKAndroidManager.instance.tencentUserInfo);
        Assert.Equal((0, "ok", (int)MSDKPlatform.WECHAT, "A", "U"), (raised.flag, raised.desc, raised.platform, raised.open_id, raised.user_id));
        Assert.Equal(("p", "pk", "ok1", "ak"), (raised.pf, raised.pf_key, raised.open_key, raised.access_key));

        Scene.Send<MSDKAndroidManager>("didOnLoginNotify", "not json");
        Assert.Equal(-1, MSDKAndroidManager.instance.tencentUserInfo.flag);
    }

    [Fact]
    public void RelationParsesPersons()
    {
        MSDKRelations raised = null;
        MSDKAndroidManager.didOnRelationEvent += r => raised = r;

        Scene.Send<MSDKAndroidManager>("didOnRelationNotify", """{"flag":0,"desc":"ok","extInfo":"x","persons":[{"nickName":"小明","openId":"B","gender":"1","pictureSmall":"s","pictureMiddle":"m","pictureLarge":"l","provice":"粤","city":"深圳","isFriend":true,"distance":3,"lang":"zh","country":"CN","gpsCity":"g"}]}""");
        Assert.Equal((0, "ok", "x"), (raised.flag, raised.desc, raised.extInfo));
        var person = Assert.Single(raised.persons);
        Assert.Equal(("小明", "B", "1", "s", "m", "l"), (person.nickName, person.openId, person.gender, person.pictureSmall, person.pictureMiddle, person.pictureLarge));
        Assert.Equal(("粤", "深圳", true, 3, "zh", "CN", "g"), (person.provice, person.city, person.isFriend, person.distance, person.lang, person.country, person.gpsCity));
    }

    [Fact]
    public void ShareRaisesTheResult()
    {
        MSDKShareResult raised = null;
        MSDKAndroidManager.didOnShareEvent += r => raised = r;

        Scene.Send<MSDKAndroidManager>("didOnShareNotify", """{"flag":1,"desc":"cancel","platform":2,"extInfo":"e"}""");
        Assert.Equal((1, "cancel", 2, "e"), (raised.flag, raised.desc, raised.platform, raised.extInfo));
    }

    [Fact]
    public void WakeupRaisesTheResult()
    {
        Msdk.WakeupRet raised = null;
        MSDKAndroidManager.didOnWakeupEvent += r => raised = r;

        Scene.Send<MSDKAndroidManager>("didOnWakeupNotify", """{"flag":0,"desc":"woken","platform":2,"open_id":"C"}""");
        Assert.Equal((0, "woken", 2, "C"), (raised.flag, raised.desc, raised.platform, raised.open_id));
    }

    [Fact]
    public void PaymentCallbacksPassTheRawString()
    {
        var raised = new List<string>();
        MSDKAndroidManager.didOnPaymentSuccessfulEvent += r => raised.Add("successful " + r);
        MSDKAndroidManager.didOnPaymentCancelledEvent += r => raised.Add("cancelled " + r);
        MSDKAndroidManager.didOnPaymentFailedEvent += r => raised.Add("failed " + r);
        MSDKAndroidManager.didOnPaymentNeedLoginEvent += r => raised.Add("needLogin " + r);

        Scene.Send<MSDKAndroidManager>("didOnPaymentSuccessfulNotify", """{"ret":0}""");
        Scene.Send<MSDKAndroidManager>("didOnPaymentCancelledNotify", "c");
        Scene.Send<MSDKAndroidManager>("didOnPaymentFailedNotify", "f");
        Scene.Send<MSDKAndroidManager>("didOnPaymentNeedLoginNotify", "n");
        Assert.Equal(new[] { """successful {"ret":0}""", "cancelled c", "failed f", "needLogin n" }, raised);
    }
}

public class MSDKIOSCallbackTests
{
    [Fact]
    public void LoginStoresAndRaisesTheUserInfo()
    {
        MSDKUserInfo raised = null;
        MSDKIOSManager.didOnLoginEvent += r => raised = r;

        Scene.Send<MSDKIOSManager>("didOnLoginNotify", """{"flag":0,"platform":2,"open_id":"D"}""");
        Assert.Same(raised, MSDKIOSManager.instance.tencentUserInfo);
        Assert.Equal((0, (int)MSDKPlatform.QQ, "D"), (raised.flag, raised.platform, raised.open_id));
#if UNITY_IPHONE
        // On an iPhone the binding lets a QQ share through to the native call, which this machine
        // lacks, and stops a WeChat share, by the login held here.
        Application.platform = RuntimePlatform.IPhonePlayer;
        try
        {
            Assert.Throws<DllNotFoundException>(() => MSDKIOSBinding.shareToQQ(MSDKQQScene.Session, "t", "d", "u", "i"));
            MSDKIOSBinding.shareToWeixinFriend("t", "d", "i", 1);
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxEditor;
        }
#endif
    }

    [Fact]
    public void RelationParsesPersons()
    {
        MSDKRelations raised = null;
        MSDKIOSManager.didOnRelationEvent += r => raised = r;

        Scene.Send<MSDKIOSManager>("didOnRelationNotify", """{"flag":0,"persons":[{"openId":"E"},{"openId":"F"}]}""");
        Assert.Equal(new[] { "E", "F" }, raised.persons.ConvertAll(p => p.openId));
    }

    [Fact]
    public void ShareRaisesTheResult()
    {
        MSDKShareResult raised = null;
        MSDKIOSManager.didOnShareEvent += r => raised = r;

        Scene.Send<MSDKIOSManager>("didOnShareNotify", """{"flag":0,"platform":1,"desc":"shared"}""");
        Assert.Equal((0, 1, "shared"), (raised.flag, raised.platform, raised.desc));
    }

    [Fact]
    public void PaymentCallbacksPassTheRawString()
    {
        var raised = new List<string>();
        MSDKIOSManager.didOnPaymentSuccessfulEvent += r => raised.Add("successful " + r);
        MSDKIOSManager.didOnPaymentCancelledEvent += r => raised.Add("cancelled " + r);
        MSDKIOSManager.didOnPaymentFailedEvent += r => raised.Add("failed " + r);

        Scene.Send<MSDKIOSManager>("didOnPaymentSuccessfulNotify", "s");
        Scene.Send<MSDKIOSManager>("didOnPaymentCancelledNotify", "c");
        Scene.Send<MSDKIOSManager>("didOnPaymentFailedNotify", "f");
        Assert.Equal(new[] { "successful s", "cancelled c", "failed f" }, raised);
    }
}
