/*
 * Carries no behaviour of its own, because Touch and the constructor are empty. Its only work is
 * the static constructor's call on b, which the runtime runs once before the type is first used.
 */
namespace ModuleSupport
{
    internal class ModuleHook
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Touch()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModuleHook()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModuleHook()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }

        private static bool touched;
    }
}
