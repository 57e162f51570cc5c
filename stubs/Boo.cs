// Stand-in for the Boo runtime that the engine ships (no package serves it): the one call src/ makes.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
