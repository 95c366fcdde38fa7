// Stand-in for the Unity engine, which is not rebuilt: the log writes to standard output.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log( object message )
		{
			System.Console.WriteLine( message );
		}
	}
}
