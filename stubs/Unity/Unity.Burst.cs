// Stand-in for Unity.Burst: nothing is compiled by Burst; the attributes are markers and the
// compiler entry points only hand back what the IL post-processing tail asks for.
using System;

namespace Unity.Burst
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Assembly)]
    public sealed class BurstCompileAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NoAliasAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class BurstDiscardAttribute : Attribute
    {
    }

    // Nothing is compiled: there is no deferred compilation and no function pointer.
    public static class BurstCompiler
    {
        public static IntPtr CompileILPPMethod2(RuntimeMethodHandle burstMethodHandle) => IntPtr.Zero;

        public static unsafe void* GetILPPMethodFunctionPointer2(IntPtr ilppMethod, RuntimeMethodHandle managedMethodHandle, RuntimeTypeHandle delegateTypeHandle) => null;
    }

    public static class BurstRuntime
    {
        // FNV-1a over the type's full name.
        public static long GetHashCode64<T>()
        {
            ulong hash = 14695981039346656037;
            foreach (char c in typeof(T).FullName)
                hash = (hash ^ c) * 1099511628211;
            return (long)hash;
        }
    }
}
