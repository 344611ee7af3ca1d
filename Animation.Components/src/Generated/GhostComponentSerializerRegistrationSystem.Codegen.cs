/*
 * Lets the system's OnCreate and OnUpdate be called through raw pointers. Each entry point
 * reinterprets self and state as references to the system struct and SystemState without copying
 * them.
 */
using System;
using Unity.Entities;

namespace Animation.Components.Generated
{
    public partial struct GhostComponentSerializerRegistrationSystem
    {
        internal static unsafe void __codegen__OnCreate(IntPtr self, IntPtr state) =>
            System.Runtime.CompilerServices.Unsafe.AsRef<GhostComponentSerializerRegistrationSystem>((void*)self).OnCreate(ref System.Runtime.CompilerServices.Unsafe.AsRef<SystemState>((void*)state));

        internal static partial class UpdateFunction
        {
            /// <summary>
            /// Same forwarding for updates, so changes made by OnUpdate land directly in the memory
            /// that self points to.
            /// </summary>
            public static unsafe void Invoke(IntPtr self, IntPtr state) =>
                System.Runtime.CompilerServices.Unsafe.AsRef<GhostComponentSerializerRegistrationSystem>((void*)self).OnUpdate(ref System.Runtime.CompilerServices.Unsafe.AsRef<SystemState>((void*)state));
        }
    }
}
