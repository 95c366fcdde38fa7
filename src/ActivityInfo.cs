using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class ActivityInfo {
    public int action;
    public string title;
    public string desc;
    public List<ActivityTaskInfo> tasks;
    
    public static List<ActivityInfo> activitiesInfoFromJson( string json ) {
        List<ActivityInfo> activities = new List<ActivityInfo>();

        var list = json.listFromJson();
        if( null==list )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in activitiesInfoFromJson: " + json );
            #endif
            return activities;
        }

        foreach( Dictionary<string,object> item in list )
        {
            activities.Add( activityInfoFromDictionary( item ) );
        }
        
        return activities;
    }
    
    private static ActivityInfo activityInfoFromDictionary( Dictionary<string,object> dict )
    {
        ActivityInfo activityInfo = new ActivityInfo();

        if( dict.ContainsKey( "title" ) )
			activityInfo.title = dict["title"].ToString();
        if( dict.ContainsKey( "action" ) )
			activityInfo.action = int.Parse( dict["action"].ToString() );
        if( dict.ContainsKey( "desc" ) )
			activityInfo.desc = dict["desc"].ToString();
        if( dict.ContainsKey( "tasks" ) )
			activityInfo.tasks = ActivityTaskInfo.activityTasksInfoFromJson( dict["tasks"].ToString(), dict["progress"].ToString(), dict["finished"].ToString() );

        return activityInfo;
    }

}
