/*
 * Produces ICrcCalculator<T> instances through one parameterless Create method, with T limited to
 * value types.
 */
namespace Belrilor.IO
{
    public interface ICrcCalculatorFactory<T> where T: struct
    {
        Belrilor.IO.ICrcCalculator<T> Create();
    }
}
