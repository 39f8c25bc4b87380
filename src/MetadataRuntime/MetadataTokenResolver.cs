using System;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace MetadataRuntime
{
    internal partial class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int A_0)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(A_0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int A_0)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(A_0);
        }

        internal static ModuleHandle moduleHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataTokenResolver()
        {
            moduleHandle = GetModuleHandle(((object[])GetModules(TypeOf(typeof(MetadataTokenResolver).TypeHandle).Assembly))[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type TypeOf(RuntimeTypeHandle A_0){
            return Type.GetTypeFromHandle(A_0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetModules(Object A_0)
        {
            return ((Assembly)A_0).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(Object A_0)
        {
            return ((Module)A_0).ModuleHandle;
        }


    }
}
