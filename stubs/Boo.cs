// Stand-in for the Boo runtime (Boo.Lang) that UnityScript's compiled scripts call, and for the
// UnityScript runtime's namespace that LevelUnlock1 imports; no registry serves either.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // UnityScript's `+` on a string and a string or a number.
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
    }
}
