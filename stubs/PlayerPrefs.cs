// Stand-in for the Unity engine's PlayerPrefs key-value store. Values live in memory for the life of
// the process, so nothing is written to disk and Save has nothing to do.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string aKey)
		{
			return values.ContainsKey (aKey);
		}

		public static int GetInt (string aKey)
		{
			return Get<int> (aKey);
		}

		public static void SetInt (string aKey, int aValue)
		{
			values [aKey] = aValue;
		}

		public static float GetFloat (string aKey)
		{
			return Get<float> (aKey);
		}

		public static void SetFloat (string aKey, float aValue)
		{
			values [aKey] = aValue;
		}

		public static void DeleteKey (string aKey)
		{
			values.Remove (aKey);
		}

		public static void Save ()
		{
		}

		/// <summary>
		/// A missing key, or one stored as another type, reads 0.
		/// </summary>
		private static T Get<T> (string aKey)
		{
			object _value;
			if (values.TryGetValue (aKey, out _value) && _value is T) {
				return (T)_value;
			}
			return default (T);
		}
	}
}
