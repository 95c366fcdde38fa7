using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class LeaderboardResults {
	public int ret;
	public string desc;
	public List<LeaderboardResult> leaderboards;
    
    public static LeaderboardResults leaderboardsFromJson(string json) {
        var dict = json.dictionaryFromJson();
        if (null == dict) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in leaderboardsFromJson: " + json);
#endif
			LeaderboardResults leaderboards = new LeaderboardResults();
            leaderboards.ret = 1;
			return leaderboards;
        }

        return leaderboardsFromDictionary(json.dictionaryFromJson());
    }
    
    private static LeaderboardResults leaderboardsFromDictionary(Dictionary<string,object> dict) {
		LeaderboardResults leaderboards = new LeaderboardResults();
        
        if (dict.ContainsKey("ret"))
            leaderboards.ret = int.Parse(dict["ret"].ToString());
        if (dict.ContainsKey("desc"))
            leaderboards.desc = dict["desc"].ToString();
        if (dict.ContainsKey("result"))
            leaderboards.leaderboards = LeaderboardResult.leaderboardsInfoFromJson(dict["result"].ToString());
        else if (dict.ContainsKey("res"))
            leaderboards.leaderboards = LeaderboardResult.leaderboardsInfoFromJson(dict["res"].ToString());

        return leaderboards;
    }
}
