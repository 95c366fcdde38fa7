/*
 * Parses a share outcome from JSON into a flag, a description, a platform number and extra info.
 * It returns flag -1 when parsing yields null, and absent keys leave the defaults of null or 0.
 */
using System.Collections.Generic;

public class MSDKShareResult
{
    public int flag;
    public string desc;
    public int platform;
    public string extInfo;

    public static MSDKShareResult shareResultFromJson(string json)
    {
        var dict = Prime31.JsonExtensions.dictionaryFromJson(json);
        if (dict == null)
            return new MSDKShareResult(){ flag=-1 };

        return shareResultFromDictionary(Prime31.JsonExtensions.dictionaryFromJson(json));
    }

    static MSDKShareResult shareResultFromDictionary(Dictionary<string, object> dict)
    {
        MSDKShareResult tencentShareResult = new MSDKShareResult();

        // flag and platform are read through their text with int.Parse, so a value like 2 works
        // but non-integer text throws FormatException.
        if (dict.ContainsKey("flag"))
            tencentShareResult.flag = int.Parse(dict["flag"].ToString());
        if (dict.ContainsKey("desc"))
            tencentShareResult.desc = dict["desc"].ToString();
        if (dict.ContainsKey("platform"))
            tencentShareResult.platform = int.Parse(dict["platform"].ToString());
        if (dict.ContainsKey("extInfo"))
            tencentShareResult.extInfo = dict["extInfo"].ToString();

        return tencentShareResult;
    }

    public override string ToString()
    {
        return string.Format("<MSDKShareResult> extInfo: {0}, platform: {1}, flag: {2}, desc: {3}", extInfo, platform, flag, desc);
    }
    
}
