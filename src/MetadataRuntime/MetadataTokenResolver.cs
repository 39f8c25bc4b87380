/*
 * Resolves integer metadata tokens to runtime type and field handles within the first module of
 * the assembly that contains this class. The static constructor captures that module's handle
 * once, and both resolve methods read that shared field. Every method here is marked NoInlining,
 * so the JIT keeps each one as a separate call. The instance constructor passes itself to
 * InitializeInstance, which has an empty body.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace MetadataRuntime
{
    internal partial class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // The token is read only against the module captured in the static constructor.
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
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
            // Goes from handle to Type, then to its assembly and that assembly's modules, and
            // takes element zero. The cast to object[] holds because GetModules returns a Module
            // array.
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
        internal static Type TypeOf(RuntimeTypeHandle handle){
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetModules(Object assembly)
        {
            return ((Assembly)assembly).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(Object module)
        {
            return ((Module)module).ModuleHandle;
        }


    }
}
