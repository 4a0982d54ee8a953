namespace Belrilor.CodeIsolators.Gui
{
    /// <summary>
    /// A message box of the tool, created by the message box factory.
    /// </summary>
    public interface IMessageBox
    {
    }
}
