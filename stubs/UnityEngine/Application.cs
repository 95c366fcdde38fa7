// Stand-in for the Unity engine, which is not rebuilt: the host sets the platform it plays.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxEditor,
		Android,
		IPhonePlayer,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
	}
}
