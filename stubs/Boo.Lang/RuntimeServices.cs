// Stand-in for the Boo runtime helpers (Boo.Lang.dll) that the scripts, converted from UnityScript,
// call. NuGet serves no Boo.Lang, so only the two members that src/ uses are written here.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's ==: compares the two values, not their boxes.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}

		/// <summary>Boo's + on a string: appends the other value's text.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
