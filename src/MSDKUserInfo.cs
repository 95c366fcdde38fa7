/*
 * Parses a login result from JSON into a platform number, identifiers and keys. MSDKIOSManager
 * stores the result, and MSDKIOSBinding compares its platform with MSDKPlatform values to allow or
 * block friend and share calls. A null parse gives flag -1, unlike the flag 0 of the plain
 * instance that getLoginUserInfo returns when no status JSON is available.
 */
using UnityEngine;
using System.Collections.Generic;

public class MSDKUserInfo
{
    public int flag;
    public string desc;
    public int platform;
    public string open_id;
    public string user_id;
    public string pf;
    public string pf_key;
    public string open_key;
    public string access_key;

    public static MSDKUserInfo userInfoFromJson(string json)
    {
        var dict = Prime31.JsonExtensions.dictionaryFromJson(json);
        if (dict == null)
            return new MSDKUserInfo(){ flag=-1 };

        return userInfoFromDictionary(Prime31.JsonExtensions.dictionaryFromJson(json));
    }

    static MSDKUserInfo userInfoFromDictionary(Dictionary<string, object> dict)
    {
        MSDKUserInfo tencentUserInfo = new MSDKUserInfo();

        // Each present key is converted through ToString, and numeric keys then go through
        // int.Parse, which throws on non-integer text.
        if (dict.ContainsKey("flag"))
            tencentUserInfo.flag = int.Parse(dict["flag"].ToString());
        if (dict.ContainsKey("desc"))
            tencentUserInfo.desc = dict["desc"].ToString();
        // platform stays 0 when the key is absent, and the binding's WECHAT and QQ checks then
        // compare against that 0.
        if (dict.ContainsKey("platform"))
            tencentUserInfo.platform = int.Parse(dict["platform"].ToString());
        if (dict.ContainsKey("open_id"))
            tencentUserInfo.open_id = dict["open_id"].ToString();
        if (dict.ContainsKey("user_id"))
            tencentUserInfo.user_id = dict["user_id"].ToString();
        if (dict.ContainsKey("pf"))
            tencentUserInfo.pf = dict["pf"].ToString();
        if (dict.ContainsKey("pf_key"))
            tencentUserInfo.pf_key = dict["pf_key"].ToString();
        if (dict.ContainsKey("open_key"))
            tencentUserInfo.open_key = dict["open_key"].ToString();
        if (dict.ContainsKey("access_key"))
            tencentUserInfo.access_key = dict["access_key"].ToString();

        return tencentUserInfo;
    }

    public override string ToString()
    {
        return string.Format("<MSDKUserInfo> open_id: {0}, user_id: {1}, platform: {2}, flag: {3}, desc: {4}, open_key: {5}, access_key: {6}", open_id, user_id, platform, flag, desc, open_key, access_key);
    }
}
