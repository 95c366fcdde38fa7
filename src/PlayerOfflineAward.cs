using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class PlayerOfflineAward {
	public int ret;
    public int diamonds;
    public int relics;
    public double gold;
    public float consumeprice;
    public string desc;
    
    public static PlayerOfflineAward personInfoFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
			#if DEBUG
			Debug.Log("!!!!!ERROR Failed to parse json in PlayerOfflineAwardInfoFromJson: " + json );
			#endif
			PlayerOfflineAward award = new PlayerOfflineAward();
			award.ret = 1;
            return award;
        }
        return awardFromDictionary( json.dictionaryFromJson() );
    }
    
    private static PlayerOfflineAward awardFromDictionary( Dictionary<string,object> dict )
    {
		PlayerOfflineAward award = new PlayerOfflineAward();

        if( dict.ContainsKey( "ret" ) )
			award.ret = int.Parse( dict["ret"].ToString() );
		if( dict.ContainsKey( "diamonds" ) )
			award.diamonds = int.Parse( dict["diamonds"].ToString() );
        if( dict.ContainsKey( "relics" ) )
			award.relics = int.Parse( dict["relics"].ToString() );
        if( dict.ContainsKey( "gold" ) )
			award.gold = double.Parse( dict["gold"].ToString() );
        if( dict.ContainsKey( "consumeprice" ) )
			award.consumeprice = float.Parse( dict["consumeprice"].ToString() );
        if( dict.ContainsKey( "desc" ) )
			award.desc = dict["desc"].ToString();
        
        return award;
    }
}
