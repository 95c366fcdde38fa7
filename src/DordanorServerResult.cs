using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class DordanorServerResult {
    public int ret;
    public string desc;
    
    public static DordanorServerResult resultFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in resultFromJson: " + json );
            #endif
            DordanorServerResult result = new DordanorServerResult();
            result.ret = 1;
            return result;
        }
        return resultFromDictionary( json.dictionaryFromJson() );
    }
    
    private static DordanorServerResult resultFromDictionary( Dictionary<string,object> dict )
    {
        DordanorServerResult result = new DordanorServerResult();
        
        if( dict.ContainsKey( "ret" ) )
            result.ret = int.Parse( dict["ret"].ToString() );
        if( dict.ContainsKey( "desc" ) )
            result.desc = dict["desc"].ToString();

        return result;
    }

}
