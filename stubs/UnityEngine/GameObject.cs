// Stand-in for the Unity engine, which is not rebuilt: named objects holding components, found by
// name, and SendMessage as a native plug-in's UnitySendMessage uses it.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		static readonly List<GameObject> objects = new List<GameObject>();

		const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public string name;

		public GameObject( string name )
		{
			this.name = name;
			objects.Add( this );
		}

		public static GameObject Find( string name )
		{
			return objects.Find( o => o.name == name );
		}

		public T GetComponent<T>() where T : MonoBehaviour
		{
			return (T)components.Find( c => c is T );
		}

		// Runs the new component's Awake, then its Start, as the engine does.
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T();
			components.Add( component );
			invoke( component, "Awake" );
			invoke( component, "Start" );
			return component;
		}

		// Calls the named method, public or not, on every component that has it.
		public void SendMessage( string methodName, object value )
		{
			bool received = false;
			foreach( var component in components )
				received |= invoke( component, methodName, value );
			if( !received )
				Debug.Log( "SendMessage " + methodName + " has no receiver!" );
		}

		static bool invoke( MonoBehaviour component, string methodName, params object[] args )
		{
			var method = component.GetType().GetMethod( methodName, anyInstance );
			if( method == null )
				return false;
			method.Invoke( component, args );
			return true;
		}
	}
}
