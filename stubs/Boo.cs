// Stand-in for Boo.Lang.Runtime.RuntimeServices (the Boo.Lang package is not served): the two
// helpers that the scripts converted from UnityScript call.
using System;
using System.Linq;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the arrays into one of the given element type.</summary>
		public static Array AddArrays (Type elementType, params Array [] arrays)
		{
			Array result = Array.CreateInstance (elementType, arrays.Sum (a => a.Length));
			int at = 0;
			foreach (Array a in arrays) { a.CopyTo (result, at); at += a.Length; }
			return result;
		}

		/// <summary>Numbers by value, anything else by Equals.</summary>
		public static bool EqualityOperator (object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble (lhs) == Convert.ToDouble (rhs);
			return Equals (lhs, rhs);
		}
	}
}
