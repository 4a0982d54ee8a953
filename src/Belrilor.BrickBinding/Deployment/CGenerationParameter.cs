using Belrilor.BrickBinding.Text;

namespace Belrilor.BrickBinding.Deployment
{
    /// <summary>
    /// The parameters of a configuration file generation.
    /// </summary>
    public class CGenerationParameter
    {
        /// <summary>
        /// Gets or sets the output the generator writes to.
        /// </summary>
        public WriterOutput Output { get; set; }
    }
}
