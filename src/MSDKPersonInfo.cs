/*
 * Builds MSDKPersonInfo records from JSON, either from one object or from a list of objects, by
 * copying known keys into public fields. Both entry points end in personInfoFromDictionary. There,
 * a missing key leaves a string field null, isFriend false and distance 0.
 */
using System.Collections.Generic;

public class MSDKPersonInfo
{
    public string nickName;
    public string openId;
    public string gender;
    public string pictureSmall;
    public string pictureMiddle;
    public string pictureLarge;
    public string provice;
    public string city;
    public bool isFriend;
    public int distance;
    public string lang;
    public string country;
    public string gpsCity;

    public static MSDKPersonInfo personInfoFromJson(string json)
    {
        var dict = Prime31.JsonExtensions.dictionaryFromJson(json);
        // When parsing yields null, the result is a record with openId set to an empty string and
        // every other field at its default.
        if (dict == null)
            return new MSDKPersonInfo(){ openId = System.String.Empty };

        // Parses the JSON a second time.
        return personInfoFromDictionary(Prime31.JsonExtensions.dictionaryFromJson(json));
    }

    public static List<MSDKPersonInfo> personInfosFromJson(string json)
    {
        var paramList = new List<MSDKPersonInfo>();
        var list = Prime31.JsonExtensions.listFromJson(json);
        // A null parse gives an empty list, never null, so callers can enumerate the result
        // directly.
        if (list == null )
            return paramList;

        // Each element is cast to a dictionary, so an element of any other type throws
        // InvalidCastException.
        foreach (Dictionary<string, object> dict in list)
        {
            paramList.Add(personInfoFromDictionary(dict));
        }
        return paramList;
    }

    static MSDKPersonInfo personInfoFromDictionary(Dictionary<string, object> dict)
    {
        MSDKPersonInfo tencentPersonInfo = new MSDKPersonInfo();

        if (dict.ContainsKey("nickName"))
            tencentPersonInfo.nickName = dict["nickName"].ToString();
        if (dict.ContainsKey("openId"))
            tencentPersonInfo.openId = dict["openId"].ToString();
        if (dict.ContainsKey("gender"))
            tencentPersonInfo.gender = dict["gender"].ToString();
        if (dict.ContainsKey("pictureSmall"))
            tencentPersonInfo.pictureSmall = dict["pictureSmall"].ToString();
        if (dict.ContainsKey("pictureMiddle"))
            tencentPersonInfo.pictureMiddle = dict["pictureMiddle"].ToString();
        if (dict.ContainsKey("pictureLarge"))
            tencentPersonInfo.pictureLarge = dict["pictureLarge"].ToString();
        if (dict.ContainsKey("provice"))
            tencentPersonInfo.provice = dict["provice"].ToString();
        if (dict.ContainsKey("city"))
            tencentPersonInfo.city = dict["city"].ToString();
        // bool.Parse accepts True or False in any letter case; any other text throws
        // FormatException.
        if (dict.ContainsKey("isFriend"))
            tencentPersonInfo.isFriend = bool.Parse(dict["isFriend"].ToString());
        // The value is turned into text and then parsed, so 120 becomes 120, but text such as 1.5
        // makes int.Parse throw.
        if (dict.ContainsKey("distance"))
            tencentPersonInfo.distance = int.Parse(dict["distance"].ToString());
        if (dict.ContainsKey("lang"))
            tencentPersonInfo.lang = dict["lang"].ToString();
        if (dict.ContainsKey("country"))
            tencentPersonInfo.country = dict["country"].ToString();
        if (dict.ContainsKey("gpsCity"))
            tencentPersonInfo.gpsCity = dict["gpsCity"].ToString();

        return tencentPersonInfo;
    }

    public override string ToString()
    {
        // Only the first four fields are printed.
        return string.Format("<MSDKPersonInfo> nickName: {0}, openId: {1}, gender: {2}, pictureSmall: {3}", nickName, openId, gender, pictureSmall);
    }

}
