// Stand-in for Tencent MSDK's wakeup result, which no registry serves: parses the wakeup callback's JSON.
using System.Collections.Generic;

namespace Msdk
{
	public class WakeupRet
	{
		public int flag;
		public string desc;
		public int platform;
		public string open_id;

		// Text that is not a JSON object gives flag -1.
		public static WakeupRet ParseJson( string json )
		{
			Dictionary<string,object> dict = Prime31.JsonExtensions.dictionaryFromJson( json );
			if( dict == null )
				return new WakeupRet(){ flag = -1 };

			WakeupRet ret = new WakeupRet();
			if( dict.ContainsKey( "flag" ) )
				ret.flag = int.Parse( dict["flag"].ToString() );
			if( dict.ContainsKey( "desc" ) )
				ret.desc = dict["desc"].ToString();
			if( dict.ContainsKey( "platform" ) )
				ret.platform = int.Parse( dict["platform"].ToString() );
			if( dict.ContainsKey( "open_id" ) )
				ret.open_id = dict["open_id"].ToString();
			return ret;
		}

		public override string ToString()
		{
			return string.Format( "<WakeupRet> open_id: {0}, platform: {1}, flag: {2}, desc: {3}", open_id, platform, flag, desc );
		}
	}
}
