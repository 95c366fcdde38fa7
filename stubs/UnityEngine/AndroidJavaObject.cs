// Stand-in for Unity's JNI bridge, which reaches no Java here. It also stands for the publisher's
// purchase, WeChat and ads Java plug-ins, which are not rebuilt: each call is only logged as
// <java class>.<method>(<args>) and returns a default value, so no purchase is ever reported.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject( string className )
		{
			this.className = className;
		}

		public void Call( string methodName, params object[] args )
		{
			log( methodName, args );
		}

		public T Call<T>( string methodName, params object[] args )
		{
			log( methodName, args );
			return default( T );
		}

		public void Dispose()
		{
		}

		protected void log( string methodName, object[] args )
		{
			Debug.Log( className + "." + methodName + "(" + string.Join( ", ", args ) + ")" );
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass( string className ) : base( className )
		{
		}

		// A static method that returns an object, such as "instance", gives an object of this class.
		public T CallStatic<T>( string methodName, params object[] args )
		{
			log( methodName, args );
			if( typeof( T ) == typeof( AndroidJavaObject ) )
				return (T)(object)new AndroidJavaObject( className );
			return default( T );
		}
	}
}
