using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class ApkVersionInfo {
    public int ret;
    public string title;
    public string content;
    public string apkurl;
    public int newver;
    public string vername;
    public int utype;
    
    public static ApkVersionInfo apkVersionInfoFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in apkversioninfoFromJson: " + json );
            #endif
            ApkVersionInfo apkversioninfo = new ApkVersionInfo();
            apkversioninfo.ret = 1;
            return apkversioninfo;
        }
        return apkVersionInfoFromDictionary( json.dictionaryFromJson() );
    }
    
    private static ApkVersionInfo apkVersionInfoFromDictionary( Dictionary<string,object> dict )
    {
        ApkVersionInfo apkinfo = new ApkVersionInfo();

        if( dict.ContainsKey( "ret" ) )
            apkinfo.ret = int.Parse( dict["ret"].ToString() );
        if( dict.ContainsKey( "title" ) )
            apkinfo.title = dict["title"].ToString();
        if( dict.ContainsKey( "content" ) )
            apkinfo.content = dict["content"].ToString();
        if( dict.ContainsKey( "newver" ) )
            apkinfo.newver = int.Parse( dict["newver"].ToString() );
        if( dict.ContainsKey( "apkurl" ) )
            apkinfo.apkurl = dict["apkurl"].ToString();
        if( dict.ContainsKey( "vername" ) )
            apkinfo.vername = dict["vername"].ToString();
        if( dict.ContainsKey( "utype" ) )
            apkinfo.utype = int.Parse( dict["utype"].ToString() );
        
        return apkinfo;
    }
}
