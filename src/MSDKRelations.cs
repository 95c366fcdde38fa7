/*
 * Parses a relation query result from JSON into a flag, a description, extra info and a list of
 * people. flag is -1 when the JSON parses to null.
 */
using System.Collections.Generic;

public class MSDKRelations
{
    public int flag;
    public string desc;
    public List<MSDKPersonInfo> persons;
    public string extInfo;

    public static MSDKRelations relationsFromJson(string json)
    {
        var dict = Prime31.JsonExtensions.dictionaryFromJson(json);
        if (dict == null)
            return new MSDKRelations(){ flag=-1 };

        return relationsFromDictionary(Prime31.JsonExtensions.dictionaryFromJson(json));
    }

    static MSDKRelations relationsFromDictionary(Dictionary<string, object> dict)
    {
        MSDKRelations tencentRelations = new MSDKRelations();

        // int.Parse throws when the flag text is not an integer.
        if (dict.ContainsKey("flag"))
            tencentRelations.flag = int.Parse(dict["flag"].ToString());
        if (dict.ContainsKey("desc"))
            tencentRelations.desc = dict["desc"].ToString();
        // The value is turned back into text and parsed again as a list. If that parse yields
        // null, persons becomes an empty list, whereas a missing key leaves persons null.
        if (dict.ContainsKey("persons"))
            tencentRelations.persons = MSDKPersonInfo.personInfosFromJson(dict["persons"].ToString());
        if (dict.ContainsKey("extInfo"))
            tencentRelations.extInfo = dict["extInfo"].ToString();

        return tencentRelations;
    }

    public override string ToString()
    {
        string message = "count: 0";
        // A null persons list and an empty one both print count: 0.
        if (persons != null && persons.Count > 0)
        {
            message = string.Format("count: {0}, persons: ", persons.Count);
            foreach (MSDKPersonInfo person in persons)
            {
                message += person.ToString();
            }
        }
        return string.Format("<MSDKRelations> extInfo: {0}, flag: {1}, desc: {2}, persons: {3}", extInfo, flag, desc, message);
    }

}
