// Stand-in for the Unity engine, which is not rebuilt: only the members the scripts call.
namespace UnityEngine
{
	public class Object
	{
		// Nothing to do: no scene is ever unloaded here.
		public static void DontDestroyOnLoad( Object target )
		{
		}
	}

	public class MonoBehaviour : Object
	{
	}
}
