using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class ActivityTaskInfo {
    public int pay;
    public string gain;
    public int taskno;
    public bool progress;
    public bool finished;
    
    public static List<ActivityTaskInfo> activityTasksInfoFromJson( string json, string progressT, string finishedT ) {
        List<ActivityTaskInfo> taskinfos = new List<ActivityTaskInfo>();
        
        var list = json.listFromJson();
        if( null==list )
        {
            #if DEBUG
            Debug.Log("!!!!!ERROR Failed to parse json in activityTasksInfoFromJson: " + json );
            #endif
            return taskinfos;
        }

        char[] progress = progressT.ToCharArray();
        char[] finished = finishedT.ToCharArray();
        int i = 0;
        foreach( Dictionary<string,object> item in list )
        {
            taskinfos.Add( activityTaskInfoFromDictionary( item, progress[i], finished[i] ) );
            i++;
        }
        
        return taskinfos;
    }
    
    private static ActivityTaskInfo activityTaskInfoFromDictionary( Dictionary<string,object> dict, char progress, char finished )
    {
        ActivityTaskInfo taskinfo = new ActivityTaskInfo();

        if( dict.ContainsKey( "gain" ) )
            taskinfo.gain = dict["gain"].ToString();

        if( dict.ContainsKey( "pay" ) )
            taskinfo.pay = int.Parse( dict["pay"].ToString() );

        if( dict.ContainsKey( "taskno" ) )
            taskinfo.taskno = int.Parse( dict["taskno"].ToString() );


        taskinfo.progress =  (progress=='0')? false:true;
        taskinfo.finished = (finished=='0')? false:true;

        return taskinfo;
    }
}
