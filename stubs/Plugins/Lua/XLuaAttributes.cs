// Stands in for the XLua binding attributes: marks for the Lua code generator, with no effect at run time.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public class HotfixAttribute : Attribute
    {
        public HotfixAttribute() { }
        public HotfixAttribute(HotfixFlag flag) { Flag = flag; }
        public HotfixFlag Flag { get; private set; }
    }

    [Flags]
    public enum HotfixFlag { Stateless = 0, Stateful = 1, ValueTypeBoxing = 2, IgnoreProperty = 4, IgnoreNotPublic = 8, Inline = 16, IntKey = 32, AdaptByDelegate = 64, IgnoreCompilerGenerated = 128, NoBaseProxy = 256 }

    public class LuaCallCSharpAttribute : Attribute { }

    public class CSharpCallLuaAttribute : Attribute { }

    public class BlackListAttribute : Attribute { }

    public class ReflectionUseAttribute : Attribute { }
}
