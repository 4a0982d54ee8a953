/*
 * Wraps a given base stream in one stream for reading and another for writing.
 */
namespace Belrilor.Security
{
    using System.IO;

    public interface IEncryptionStreamFactory
    {
        Stream CreateReadStream(Stream baseStream);
        Stream CreateWriteStream(Stream baseStream);
    }
}
