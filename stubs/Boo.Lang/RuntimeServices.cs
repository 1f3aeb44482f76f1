// Stand-in for Boo.Lang.Runtime.RuntimeServices, the runtime helpers that UnityScript-converted
// scripts call for late-bound arithmetic. Boo.Lang is not served on NuGet; these do the same work.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// "" + value, as UnityScript joins a string and any value.
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}
	}
}
