/*
 * Empty-bodied Touch and the empty constructor leave the static constructor as this class's only
 * work, so calling either one just forces that one-time setup.
 */
namespace RuntimeSupport
{
    // ReSharper disable InconsistentNaming
	// ReSharper disable UnusedMember.Global
	internal class InitializationStub 
	{
	    #region Internal
		static bool isInitialized;

		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static internal void Touch() {}
		#endregion

		#region Constructors

		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public InitializationStub() { }
		#endregion

		#region Static Constructors

		/// <summary>
		/// The runtime runs this once per application domain, before the first Touch call or the
		/// first instance is created.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static InitializationStub() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}
}
