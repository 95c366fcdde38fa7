/// <summary>
/// Login platforms, numbered as the native SDK sends "platform" in the login JSON.
/// </summary>
public enum MSDKPlatform
{
    WECHAT = 1,
    QQ = 2,
    GUEST = 5
}

public enum MSDKWechatScene
{
    Session = 0,
    Timeline = 1
}

public enum MSDKQQScene
{
    QZone = 1,
    Session = 2
}

public enum ShareType
{
}
