// A plain stand-in of the Boo.Lang runtime that the scripts converted from UnityScript call (no
// registry serves Boo.Lang): only op_Addition, which joins its two operands into a string.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(object left, object right) => string.Concat(left, right);
    }
}
