namespace Belrilor.CodeIsolators.Gui
{
    /// <summary>
    /// A dialog of the tool; the dialog contracts derive from it.
    /// </summary>
    public interface IDialog
    {
    }
}
