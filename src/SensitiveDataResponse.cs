using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class SensitiveDataResponse {
    public int ret;
    public int leftdiamonds;
    public int leftrelics;
    public float consumeprice;
    public double leftgold;
    
    public static SensitiveDataResponse dataFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in dataFromJson: " + json );
            #endif
            SensitiveDataResponse result = new SensitiveDataResponse();
            result.ret = 2;
            return result;
        }
        return dataFromDictionary( json.dictionaryFromJson() );
    }
    
    private static SensitiveDataResponse dataFromDictionary( Dictionary<string,object> dict )
    {
        SensitiveDataResponse rep = new SensitiveDataResponse();

        if( dict.ContainsKey( "ret" ) )
            rep.ret = int.Parse( dict["ret"].ToString() );
        if( dict.ContainsKey( "leftdiamonds" ) )
            rep.leftdiamonds = int.Parse( dict["leftdiamonds"].ToString() );
        if( dict.ContainsKey( "leftrelics" ) )
            rep.leftrelics = int.Parse( dict["leftrelics"].ToString() );
        if( dict.ContainsKey( "leftgold" ) )
            rep.leftgold = double.Parse( dict["leftgold"].ToString() );
        if( dict.ContainsKey( "consumeprice" ) )
            rep.consumeprice = float.Parse( dict["consumeprice"].ToString() );
        
        return rep;
    }

}
