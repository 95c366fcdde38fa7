/*
 * Relays results from the native layer to C# listeners. Each notify method takes a result string,
 * parses it into the matching result type where one exists, and raises a static event. The manager
 * lives on a GameObject named MSDKIOSManager that survives scene loads. It keeps the last login
 * result in tencentUserInfo, which MSDKIOSBinding reads to decide whether friend and share calls
 * go through.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MSDKIOSManager : MonoBehaviour
{
    // Holds our singleton instance
    static MSDKIOSManager sharedInstance;
    public MSDKUserInfo tencentUserInfo;
    public MSDKPersonInfo tencentUserDetailInfo;
    public List<MSDKPersonInfo> tencentGameFriendDetailInfo;
    
    // Property to get our singleton instance
    public static MSDKIOSManager instance
    {
        get{
            // Returns null until a GameObject named MSDKIOSManager carrying this component exists.
            // While the cached value is null, the name lookup is repeated on every access.
            if( sharedInstance == null ){
                var go = GameObject.Find( "MSDKIOSManager" );
                if( go != null )
                    sharedInstance = go.GetComponent<MSDKIOSManager>();
            }
            return sharedInstance;
        }
    }
    
    // Events
    public static event Action<MSDKUserInfo> didOnLoginEvent;
    public static event Action<MSDKRelations> didOnRelationEvent;
    public static event Action<MSDKShareResult> didOnShareEvent;
    public static event Action<string> didOnPaymentSuccessfulEvent;
    public static event Action<string> didOnPaymentCancelledEvent;
    public static event Action<string> didOnPaymentFailedEvent;

    void Awake()
    {
        DontDestroyOnLoad( this );
    }
    
    public void didOnLoginNotify( string result )
    {
        if( didOnLoginEvent != null )
        {
            // Parsing and storing happen only when a handler is subscribed, so with no listeners
            // tencentUserInfo keeps its previous value.
            tencentUserInfo = MSDKUserInfo.userInfoFromJson(result);
            didOnLoginEvent( tencentUserInfo );
        }
    }

    public void didOnRelationNotify(string result)
    {
        if (didOnRelationEvent != null)
        {
            MSDKRelations userRelations = MSDKRelations.relationsFromJson(result);
            didOnRelationEvent(userRelations);
        }
    }

    public void didOnShareNotify(string result)
    {
        if (didOnShareEvent != null)
        {
            MSDKShareResult shareResult = MSDKShareResult.shareResultFromJson(result);
            didOnShareEvent(shareResult);
        }
    }

    /// <summary>
    /// Payment results are passed on as raw strings, without any parsing.
    /// </summary>
    public void didOnPaymentSuccessfulNotify(string result)
    {
        if (didOnPaymentSuccessfulEvent != null)
        {
            didOnPaymentSuccessfulEvent(result);
        }
    }

    public void didOnPaymentCancelledNotify(string result)
    {
        if (didOnPaymentCancelledEvent != null)
        {
            didOnPaymentCancelledEvent(result);
        }
    }

    public void didOnPaymentFailedNotify(string result)
    {
        if (didOnPaymentFailedEvent != null)
        {
            didOnPaymentFailedEvent(result);
        }
    }
}
