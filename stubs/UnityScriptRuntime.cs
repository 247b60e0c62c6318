// Stand-in for the UnityScript runtime that Unity ships (Boo.Lang, Boo.Lang.Runtime and
// UnityScript.Lang); no package registry serves it. Only the members that the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's + on a string and any value: the two joined as text.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    /// <summary>UnityScript's dynamic array: made from its items, read by index.</summary>
    public class Array
    {
        readonly System.Collections.Generic.List<object> items;
        public Array(params object[] items) { this.items = new System.Collections.Generic.List<object>(items); }
        public object this[int index] => items[index];
    }
}
