/*
 * Runs Initialize at most once, on the first construction, guarded by a static flag; Initialize is
 * empty here.
 */
using System.Runtime.CompilerServices;

namespace ProtectionRuntime
{
    internal partial class ProtectionStub
    {
        static bool initialized = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
            if (initialized)
                return;
            // The flag is set before calling Initialize, so a nested call returns early.
            initialized = true;
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtectionStub()
        {
            InitializeInstance(this);
        }
    }
}
