using System.Runtime.CompilerServices;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    public partial class Controller
    {
        /// <summary>
        /// The obfuscator's per-instance hook; it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(Controller controller)
        {
        }
    }
}
