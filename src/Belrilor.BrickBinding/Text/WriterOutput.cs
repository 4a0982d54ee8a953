namespace Belrilor.BrickBinding.Text
{
    /// <summary>
    /// The output a configuration file generator writes to.
    /// </summary>
    public class WriterOutput
    {
    }
}
