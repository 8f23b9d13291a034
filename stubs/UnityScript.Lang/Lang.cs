// Stand-in for the UnityScript runtime library (UnityScript.Lang) that the engine ships: Array,
// UnityBuiltins and UnityRuntimeServices, with only the members that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length
		{
			get { return items.Count; }
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public string join(string separator)
		{
			return string.Join(separator, items);
		}
	}

	public static class UnityBuiltins
	{
		// Text that can't be read gives 0.
		public static int parseInt(string value)
		{
			return int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out int result) ? result : 0;
		}

		public static float parseFloat(string value)
		{
			return float.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out float result) ? result : 0;
		}
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object collection)
		{
			return ((IEnumerable)collection).GetEnumerator();
		}

		// Writes a loop variable back to its collection; the scripts loop over references, which
		// stay where they are, so nothing is left to write.
		public static void Update(IEnumerator enumerator, object newValue)
		{
		}
	}
}
