// Stand-in for Boo.Lang's runtime: only the string join that loadlevel calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
