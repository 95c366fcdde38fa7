/*
 * Turns server-list JSON into ServersInfo and ServerInfo objects using Prime31's string extensions
 * dictionaryFromJson and listFromJson. ServersInfo.serversFromJson reads the outer object and
 * hands its svrinfo value, as a string, to ServerInfo.serversInfoFromJson, which builds one
 * ServerInfo per array element. Absent keys leave fields at their defaults: null strings and zero
 * integers.
 */
#region using

using System.Collections.Generic;
using LitJson;
using P31RestKit;
using Prime31;

#endregion

public class ServerInfo
{
    public string svrname;  //名字
    public string jamesurl; //james url
    public string taitanurl;//taitan服地址
    public string socket;   //james socket
    public int flag;       //flag, 0不显示,1显示
    public int svrcode;    //服务器代码
    public int maxcount;   //定员
    public int ccount;     //当前连接人数

    #region object
    /** json 不再用litjson，调用了prime31 **/
    public static List<ServerInfo> serversInfoFromJson(string json)
    {
        var servers = new List<ServerInfo>();
        var svrs = json.listFromJson();

        // A null parse result yields an empty list rather than null.
        if (svrs != null)
        {
            // Each element is cast to a string-keyed dictionary, so an element of any other type
            // makes the foreach throw InvalidCastException.
            foreach(Dictionary<string, object> svr in svrs)
            {
                servers.Add(serverInfoFromDictionary(svr));
            }
        }

        return servers;
    }

    static ServerInfo serverInfoFromDictionary(Dictionary<string, object> dict)
    {
        var server = new ServerInfo();

        if (dict.ContainsKey("svrname"))
            server.svrname = dict["svrname"].ToString();

        if (dict.ContainsKey("jamesurl"))
            server.jamesurl = dict["jamesurl"].ToString();

        if (dict.ContainsKey("taitanurl"))
            server.taitanurl = dict["taitanurl"].ToString();

        if (dict.ContainsKey("socket"))
            server.socket = dict["socket"].ToString();

        // Numbers go through ToString and then int.Parse, so both 5 and "5" give 5, while
        // non-integer text such as "abc" throws FormatException.
        if (dict.ContainsKey("flag"))
            server.flag = int.Parse(dict["flag"].ToString());

        if (dict.ContainsKey("svrcode"))
            server.svrcode = int.Parse(dict["svrcode"].ToString());

        if (dict.ContainsKey("maxcount"))
            server.maxcount = int.Parse(dict["maxcount"].ToString());

        if (dict.ContainsKey("ccount"))
            server.ccount = int.Parse(dict["ccount"].ToString());


        return server;
    }
    #endregion
}

/**
 * 服务器列表
 * */
public class ServersInfo
{
    public int ret;  //0 不刷新 1 刷新
    public int dsvrcode; //默认服务器
    public string lsvrcode; //当前登录服务器
    public List<ServerInfo> servers; //服务器列表

    #region object
    /** json 不再用litjson，调用了prime31 **/
    public static ServersInfo serversFromJson(string json)
    {
        Dictionary<string, object> svrs = json.dictionaryFromJson();

        // When the text does not parse as a JSON object, a fallback is returned with ret 1,
        // dsvrcode 0 and servers left null.
        if(svrs == null) 
        {
            var servers = new ServersInfo();
            servers.ret = 1;
            servers.dsvrcode = 0;
            return servers;
        }
        else 
            return serversFromDictionary(json.dictionaryFromJson());
    }

    static ServersInfo serversFromDictionary(Dictionary<string, object> dict)
    {
        var servers = new ServersInfo();

        // A response without ret is treated as 0, whereas the parse-failure fallback above uses 1.
        if (dict.ContainsKey("ret"))
            servers.ret = int.Parse(dict["ret"].ToString());
        else
            servers.ret = 0;

        if (dict.ContainsKey("dsvrcode"))
            servers.dsvrcode = int.Parse(dict["dsvrcode"].ToString());

        if (dict.ContainsKey("lsvrcode"))
            servers.lsvrcode = dict["lsvrcode"].ToString();

        // The svrinfo value's string form is parsed again as a JSON array. When the key is
        // missing, servers stays null rather than becoming an empty list.
        if (dict.ContainsKey("svrinfo"))
            servers.servers = ServerInfo.serversInfoFromJson(dict["svrinfo"].ToString()); 
        
        return servers;
    }
    #endregion

}
