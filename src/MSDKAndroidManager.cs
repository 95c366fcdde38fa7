/*
 * Relays string payloads handed to its public Notify methods on to static C# events. Login,
 * relation, share and wakeup payloads are parsed into typed objects first, while payment payloads
 * pass through as raw strings. Each Notify method skips its work, parsing included, when its event
 * has no subscribers. The instance property finds the component on a GameObject named
 * MSDKAndroidManager and caches it.
 */
using UnityEngine;
using System.Collections.Generic;

public class MSDKAndroidManager : MonoBehaviour
{
	public static event System.Action<MSDKUserInfo> didOnLoginEvent;

	public static event System.Action<MSDKRelations> didOnRelationEvent;

	public static event System.Action<MSDKShareResult> didOnShareEvent;
	
	public static event System.Action<string> didOnPaymentSuccessfulEvent;

	public static event System.Action<string> didOnPaymentCancelledEvent;
	
	public static event System.Action<string> didOnPaymentFailedEvent;

	public static event System.Action<Msdk.WakeupRet> didOnWakeupEvent;

	public static event System.Action<string> didOnPaymentNeedLoginEvent;
	
	private static MSDKAndroidManager sharedInstance;

	public MSDKUserInfo tencentUserInfo;

	public MSDKPersonInfo tencentUserDetailInfo;

	public List<MSDKPersonInfo> tencentGameFriendDetailInfo;
	
	/// <summary>
	/// Returns null when no GameObject with that exact name exists. The lookup is retried on each
	/// access until one is found, after which the cached component is reused.
	/// </summary>
	public static MSDKAndroidManager instance
	{
		get
		{
			if(sharedInstance == null)
			{
				GameObject obj = GameObject.Find ("MSDKAndroidManager");
				if(obj != null)
				{
					sharedInstance = obj.GetComponent<MSDKAndroidManager>();
				}
			}
			return sharedInstance;
		}
	}

	public void didOnWakeupNotify(string result)
	{
		if (didOnWakeupEvent != null)
		{
			Msdk.WakeupRet ret = Msdk.WakeupRet.ParseJson(result);
			didOnWakeupEvent(ret);
		}
	}

	void Awake()
	{
		// Keeps this object alive across scene loads, so later notifications still reach the same
		// component and the cached instance stays valid.
		DontDestroyOnLoad(this);
	}

	public void didOnLoginNotify(string result)
	{
		if (didOnLoginEvent != null)
		{
			Debug.Log("Login MSDK: platform:" + result);
			
			// The parsed login is stored in tencentUserInfo only when a listener exists. Without
			// one, the field keeps its previous value.
			tencentUserInfo = MSDKUserInfo.userInfoFromJson(result);
			didOnLoginEvent(tencentUserInfo);
		}
	}

	public void didOnRelationNotify(string result)
	{
		// Unlike the login payload, the relation payload is logged even when nobody listens.
		Debug.Log("Login MSDK: relation:" + result);
		if (didOnRelationEvent != null)
		{
			MSDKRelations ret = MSDKRelations.relationsFromJson(result);
			didOnRelationEvent(ret);
		}
	}

	public void didOnPaymentNeedLoginNotify(string result)
	{
		if (didOnPaymentNeedLoginEvent != null)
		{
			didOnPaymentNeedLoginEvent(result);
		}
	}

	public void didOnShareNotify(string result)
	{
		if(didOnShareEvent != null)
		{
			MSDKShareResult ret = MSDKShareResult.shareResultFromJson(result);
			didOnShareEvent(ret);
		}
	}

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
