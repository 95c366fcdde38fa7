using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class ActivitiesInfo {
    public int ret;
    public List<ActivityInfo> activities;
    
    public static ActivitiesInfo activitiesFromJson( string json ) {
        var dict = json.dictionaryFromJson();
        if( null==dict )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in activitiesFromJson: " + json );
            #endif
            ActivitiesInfo activitiesInfo = new ActivitiesInfo();
            activitiesInfo.ret = 1;
            return activitiesInfo;
        }
        return activitiesFromDictionary( json.dictionaryFromJson() );
    }
    
    private static ActivitiesInfo activitiesFromDictionary( Dictionary<string,object> dict )
    {
        ActivitiesInfo activitiesInfo = new ActivitiesInfo();

		if( dict.ContainsKey( "ret" ) )
			activitiesInfo.ret = int.Parse( dict["ret"].ToString() );
        if( dict.ContainsKey( "actions" ) )
			activitiesInfo.activities = ActivityInfo.activitiesInfoFromJson( dict["actions"].ToString() );
        
        return activitiesInfo;
    }
}
