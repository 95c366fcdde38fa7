using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class PlayerAction {
    public int ret;
    public string desc;
	public string a1sd;
	public string a1ed;
	public string a2sd;
	public string a2ed;
	public string a3sd;
	public string a3ed;
	public string a4sd;
	public string a4ed;
	public string a5sd;
	public string a5ed;
	public string a6sd;
	public string a6ed;
	public int a3flag;
	public int a21flag;
	public int a22flag;
	public int a23flag;

	public static PlayerAction resultFromJson( string json ) {
		var dict = json.dictionaryFromJson();
		if( null==dict )
		{
#if DEBUG
			Debug.Log("!!!!!ERROR Failed to parse json in resultFromJson: " + json );
#endif
			PlayerAction result = new PlayerAction();
			result.ret = 1;
            return result;
        }
        return resultFromDictionary( json.dictionaryFromJson() );
    }
    
    private static PlayerAction resultFromDictionary( Dictionary<string,object> dict )
	{
		PlayerAction result = new PlayerAction();

		if( dict.ContainsKey( "ret" ) )
			result.ret = int.Parse( dict["ret"].ToString() );
		if( dict.ContainsKey( "desc" ) )
			result.desc = dict["desc"].ToString();
		if( dict.ContainsKey( "a1sd" ) )
			result.a1sd = dict["a1sd"].ToString();
		if( dict.ContainsKey( "a1ed" ) )
			result.a1ed = dict["a1ed"].ToString();
		if( dict.ContainsKey( "a2sd" ) )
			result.a2sd = dict["a2sd"].ToString();
		if( dict.ContainsKey( "a2ed" ) )
			result.a2ed = dict["a2ed"].ToString();
		if( dict.ContainsKey( "a3sd" ) )
			result.a3sd = dict["a3sd"].ToString();
		if( dict.ContainsKey( "a3ed" ) )
			result.a3ed = dict["a3ed"].ToString();
		if( dict.ContainsKey( "a4sd" ) )
			result.a4sd = dict["a4sd"].ToString();
		if( dict.ContainsKey( "a4ed" ) )
			result.a4ed = dict["a4ed"].ToString();
		if( dict.ContainsKey( "a5sd" ) )
			result.a5sd = dict["a5sd"].ToString();
		if( dict.ContainsKey( "a5ed" ) )
			result.a5ed = dict["a5ed"].ToString();
		if( dict.ContainsKey( "a6sd" ) )
			result.a6sd = dict["a6sd"].ToString();
		if( dict.ContainsKey( "a6ed" ) )
			result.a6ed = dict["a6ed"].ToString();
		if( dict.ContainsKey( "a3flag" ) )
			result.a3flag = int.Parse( dict["a3flag"].ToString() );
		if( dict.ContainsKey( "a21flag" ) )
			result.a21flag = int.Parse( dict["a21flag"].ToString() );
		if( dict.ContainsKey( "a22flag" ) )
			result.a22flag = int.Parse( dict["a22flag"].ToString() );
		if( dict.ContainsKey( "a23flag" ) )
			result.a23flag = int.Parse( dict["a23flag"].ToString() );
        
        return result;
    }
}
