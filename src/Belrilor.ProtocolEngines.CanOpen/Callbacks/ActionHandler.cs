/*
 * Parameterless, void-returning delegate type for callbacks that pass no data.
 */
namespace Callbacks
{
	internal delegate void ActionHandler();
}
