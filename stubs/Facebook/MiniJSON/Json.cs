// Stand-in for the Facebook SDK for Unity (sign-in and sharing): only the types that src names.
// src makes no SDK call, so no user is ever signed in.
// MiniJSON's Json.Deserialize is handed on to System.Text.Json.

using System.Collections.Generic;
using System.Text.Json;

namespace Facebook.MiniJSON
{
	public static class Json
	{
		/// <summary>
		/// Parses JSON text the way MiniJSON gives it: an object is a Dictionary&lt;string, object&gt;,
		/// an array a List&lt;object&gt;, a number without a fraction or exponent a long, any other
		/// number a double, and a string, a bool or null as itself. Text that is no JSON gives null.
		/// </summary>
		public static object Deserialize( string json )
		{
			if( json == null )
			{
				return null;
			}
			try
			{
				using( JsonDocument doc = JsonDocument.Parse( json ) )
				{
					return ToObject( doc.RootElement );
				}
			}
			catch( JsonException )
			{
				return null;
			}
		}

		static object ToObject( JsonElement e )
		{
			switch( e.ValueKind )
			{
			case JsonValueKind.Object:
				Dictionary<string, object> dict = new Dictionary<string, object>();
				foreach( JsonProperty p in e.EnumerateObject() )
				{
					dict[p.Name] = ToObject( p.Value );
				}
				return dict;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach( JsonElement item in e.EnumerateArray() )
				{
					list.Add( ToObject( item ) );
				}
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				long l;
				if( e.GetRawText().IndexOfAny( new char[] { '.', 'e', 'E' } ) < 0 && e.TryGetInt64( out l ) )
				{
					return l;
				}
				return e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}
	}
}
