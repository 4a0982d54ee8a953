/*
 * Creates IKeyStreamGenerator instances on demand through a single parameterless Create method.
 */
namespace Belrilor.Security
{
    using Belrilor.Security;

    public interface IKeyStreamGeneratorFactory
    {
        IKeyStreamGenerator Create();
    }
}
