using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class LeaderboardResult {
	public string openid;
	public int rankid;
	public double dcount;
	public double rcount;
	public double mcount;
	public string rankv;
	public string pname;
	public string ppicurl;
    
    public static List<LeaderboardResult> leaderboardsInfoFromJson(string json) {
		List<LeaderboardResult> leaderboards = new List<LeaderboardResult>();
        
        var list = json.listFromJson();
        if (null == list) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in leaderboardsInfoFromJson: " + json);
#endif
			return leaderboards;
        }
        
        foreach (Dictionary<string,object> item in list) {
			leaderboards.Add(leaderboardInfoFromDictionary(item));
        }
        
        return leaderboards;
    }

	public static LeaderboardResult leaderboardInfoFromJson(string json) {
        var dict = json.dictionaryFromJson();
        if (null == dict) {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in leaderboardInfoFromJson: " + json);
#endif
			LeaderboardResult leaderboard = new LeaderboardResult();
			return leaderboard;
        }
        return leaderboardInfoFromDictionary(json.dictionaryFromJson());
    }
    
    private static LeaderboardResult leaderboardInfoFromDictionary(Dictionary<string,object> dict) {
		LeaderboardResult leaderboard = new LeaderboardResult();

		if (dict.ContainsKey("openid"))
			leaderboard.openid = dict["openid"].ToString();
		if (dict.ContainsKey("rankid"))
			leaderboard.rankid = int.Parse(dict["rankid"].ToString());
		if (dict.ContainsKey("dcount"))
			leaderboard.dcount = double.Parse(dict["dcount"].ToString());
		if (dict.ContainsKey("rcount"))
			leaderboard.rcount = double.Parse(dict["rcount"].ToString());
		if (dict.ContainsKey("mcount"))
			leaderboard.mcount = double.Parse(dict["mcount"].ToString());
		if (dict.ContainsKey("rankv"))
			leaderboard.rankv = dict["rankv"].ToString();
		if (dict.ContainsKey("pname"))
			leaderboard.pname = dict["pname"].ToString();
		if (dict.ContainsKey("ppicurl"))
			leaderboard.ppicurl = dict["ppicurl"].ToString();

		return leaderboard;
	}
}
