namespace Core
{
	/// <summary>
	/// Common base of the timers that call the services back periodically; each is disposed
	/// through IDisposable.
	/// </summary>
	internal abstract class ManagedBase
	{
	}
}
