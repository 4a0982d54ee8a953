/*
 * Feeds single bytes, whole arrays, array ranges or streams into a checksum of value type T, read
 * through Crc and cleared by Reset.
 */
namespace Belrilor.IO
{
    using System.IO;

    public interface ICrcCalculator<T> where T: struct
    {
        void Calculate(byte data);
        void Calculate(byte[] data);
        void Calculate(byte[] data, int offset, int count);
        void Calculate(Stream data);
        void Reset();

        T Crc { get; }
    }
}
