// Stand-in for the registry of unmanaged system types that IL post-processing fills at load
// time. The stand-in finds systems by reflection, so it keeps nothing.
using System;

namespace Unity.Entities
{
    public enum SystemType
    {
        ISystem
    }

    public static class SystemBaseDelegates
    {
        public delegate void Function(IntPtr systemPtr, IntPtr state);
    }

    public static class SystemBaseRegistry
    {
        public static void AddUnmanagedSystemType(Type type, long typeHash, SystemBaseDelegates.Function onCreate, SystemBaseDelegates.Function onUpdate,
            SystemBaseDelegates.Function onDestroy, SystemBaseDelegates.Function onStartRunning, SystemBaseDelegates.Function onStopRunning,
            SystemBaseDelegates.Function onCreateForCompiler, string debugName, SystemType systemType)
        {
        }
    }
}
