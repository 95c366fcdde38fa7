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
			PlayerOfflineAward person = new PlayerOfflineAward();
			person.ret = 1;
            return person;
        }
        return personInfoFromDictionary( json.dictionaryFromJson() );
    }
    
    private static PlayerOfflineAward personInfoFromDictionary( Dictionary<string,object> dict )
    {
		PlayerOfflineAward personinfo = new PlayerOfflineAward();

        if( dict.ContainsKey( "ret" ) )
			personinfo.ret = int.Parse( dict["ret"].ToString() );
		if( dict.ContainsKey( "diamonds" ) )
			personinfo.diamonds = int.Parse( dict["diamonds"].ToString() );
        if( dict.ContainsKey( "relics" ) )
			personinfo.relics = int.Parse( dict["relics"].ToString() );
        if( dict.ContainsKey( "gold" ) )
			personinfo.gold = double.Parse( dict["gold"].ToString() );
        if( dict.ContainsKey( "consumeprice" ) )
			personinfo.consumeprice = float.Parse( dict["consumeprice"].ToString() );
        if( dict.ContainsKey( "desc" ) )
			personinfo.desc = dict["desc"].ToString();
        
        return personinfo;
    }
}
