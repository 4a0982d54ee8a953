/*
 * Fills caller-supplied byte buffers through GetBytes and can be reset with an integer seed.
 */
namespace Belrilor.Security
{
    public interface IKeyStreamGenerator
    {
        void GetBytes(byte[] keyBuffer);
        void Reset(int seed);
    }
}
