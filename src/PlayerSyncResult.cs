using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class PlayerSyncResult {
    public int ret;
    public string desc;
	public int aresult;
	public int flag;

    public static PlayerSyncResult resultFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
#if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in resultFromJson: " + json );
#endif
			PlayerSyncResult syncResult = new PlayerSyncResult();
			syncResult.ret = 1;
			return syncResult;
        }
        return resultFromDictionary( json.dictionaryFromJson() );
    }
    
    private static PlayerSyncResult resultFromDictionary( Dictionary<string,object> dict )
    {
		PlayerSyncResult syncResult = new PlayerSyncResult();

        if( dict.ContainsKey( "ret" ) )
			syncResult.ret = int.Parse( dict["ret"].ToString() );
        if( dict.ContainsKey( "desc" ) )
			syncResult.desc = dict["desc"].ToString();
        if( dict.ContainsKey( "aresult" ) )
			syncResult.aresult = int.Parse( dict["aresult"].ToString() );
        if( dict.ContainsKey( "flag" ) )
			syncResult.flag = int.Parse( dict["flag"].ToString() );
        
        return syncResult;
    }

}
