using Belrilor.IO;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Represents a factory instantiating <see cref="TorrelioCrcCalculator"/> instances.
   /// </summary>
   public class TorrelioCrcCalculatorFactory : ICrcCalculatorFactory<ushort>
   {
      /// <summary>
      /// Creates a <see cref="ICrcCalculator{TResult}"/> instance.
      /// </summary>
      /// <returns>The <see cref="ICrcCalculator{TResult}"/> instance.</returns>
      /// <seealso cref="TorrelioCrcCalculator"/>
      public ICrcCalculator<ushort> Create()
      {
         // Every call returns a new calculator, so callers never share calculator state between
         // separate CRC computations.
         return new TorrelioCrcCalculator();
      }
   }
}
