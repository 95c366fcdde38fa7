// Stand-in for Prime31's JSON string extensions, which no package registry serves.
// It hands the parsing on to LitJson: objects become Dictionary<string,object>, arrays List<object>;
// an array or object nested as a value stays as its JSON text, which the callers parse again.
using System.Collections.Generic;
using LitJson;

namespace P31RestKit
{
}

namespace Prime31
{
	public static class JsonExtensions
	{
		// Null unless the text is a JSON object.
		public static Dictionary<string,object> dictionaryFromJson( this string json )
		{
			var data = parse( json );
			return data != null && data.IsObject ? dictionaryOf( data ) : null;
		}

		// Null unless the text is a JSON array; elements that are objects are dictionaries.
		public static List<object> listFromJson( this string json )
		{
			var data = parse( json );
			if( data == null || !data.IsArray )
				return null;

			var list = new List<object>();
			foreach( JsonData item in data )
				list.Add( item != null && item.IsObject ? dictionaryOf( item ) : valueOf( item ) );
			return list;
		}

		static Dictionary<string,object> dictionaryOf( JsonData data )
		{
			var dict = new Dictionary<string,object>();
			foreach( var key in data.Keys )
				dict[key] = valueOf( data[key] );
			return dict;
		}

		static JsonData parse( string json )
		{
			try
			{
				return JsonMapper.ToObject( json );
			}
			catch( System.Exception )
			{
				return null;
			}
		}

		static object valueOf( JsonData data )
		{
			if( data == null )
				return null;
			if( data.IsObject || data.IsArray )
				return data.ToJson();
			if( data.IsString )
				return (string)data;
			if( data.IsBoolean )
				return (bool)data;
			if( data.IsInt )
				return (int)data;
			if( data.IsLong )
				return (long)data;
			return (double)data;
		}
	}
}
