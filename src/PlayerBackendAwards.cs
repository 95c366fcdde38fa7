using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class PlayerBackendAwards {
	public int ret;
	public List<PlayerBackendAward> awards;
    
    public static PlayerBackendAwards awardInfoFromJson(string json) {
        var dict = json.dictionaryFromJson();
        if (null == dict) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in awardInfoFromJson: " + json);
#endif
			PlayerBackendAwards awards = new PlayerBackendAwards();
            awards.ret = 1;
			return awards;
        }
        
        return awardInfoFromDictionary(json.dictionaryFromJson());
    }
    
    private static PlayerBackendAwards awardInfoFromDictionary(Dictionary<string,object> dict) {
		PlayerBackendAwards awards = new PlayerBackendAwards();
        
        if (dict.ContainsKey("ret"))
            awards.ret = int.Parse(dict["ret"].ToString());
        if (dict.ContainsKey("res"))
			awards.awards = PlayerBackendAward.awardsInfoFromJson(dict["res"].ToString());

        return awards;
    }
}
