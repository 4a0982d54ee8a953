namespace Belrilor.ProtocolEngines.CanOpen
{
	public partial class CanOpenProtocolEngine
	{
		/// <summary>
		/// The obfuscator's hook for the engine's bindings; it does nothing.
		/// </summary>
		private static void InitializeBindings(CanOpenProtocolEngine engine)
		{
		}
	}
}
