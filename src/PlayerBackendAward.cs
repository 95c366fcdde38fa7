using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class PlayerBackendAward {
	public int itype;
	public int inum;
	public string onum;
    
    public static List<PlayerBackendAward> awardsInfoFromJson(string json) {
		List<PlayerBackendAward> awards = new List<PlayerBackendAward>();
        
        var list = json.listFromJson();
        if (null == list) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in awardsInfoFromJson: " + json);
#endif
			return awards;
        }
        
        foreach (Dictionary<string,object> item in list) {
			awards.Add(awardInfoFromDictionary(item));
        }
        
        return awards;
    }

	public static PlayerBackendAward awardInfoFromJson(string json) {
        var dict = json.dictionaryFromJson();
        if (null == dict) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in awardInfoFromJson: " + json);
#endif
			PlayerBackendAward award = new PlayerBackendAward();
			return award;
        }
		return awardInfoFromDictionary(json.dictionaryFromJson());
    }
    
    private static PlayerBackendAward awardInfoFromDictionary(Dictionary<string,object> dict) {
		PlayerBackendAward award = new PlayerBackendAward();

		if (dict.ContainsKey("itype"))
			award.itype = int.Parse(dict["itype"].ToString());
		if (dict.ContainsKey("inum"))
			award.inum = int.Parse(dict["inum"].ToString());
		if (dict.ContainsKey("onum"))
			award.onum = dict["onum"].ToString();

		return award;
	}
}
