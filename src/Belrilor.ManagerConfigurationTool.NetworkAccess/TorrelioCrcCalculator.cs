using System.IO;
using Belrilor.IO;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Calculates the CRC-16 of the TORRELIO download: CCITT polynomial 0x1021, initial value 0,
   /// table-driven, most significant byte first.
   /// </summary>
   public class TorrelioCrcCalculator : ICrcCalculator<ushort>
   {
      private static readonly ushort[] crcTable = CreateTable();

      private ushort crc;

      /// <summary>
      /// Gets the CRC of all data calculated since the last reset.
      /// </summary>
      public ushort Crc
      {
         get { return crc; }
      }

      public void Calculate(byte data)
      {
         // The top byte of the running value XOR the input byte selects one of 256 entries.
         crc = (ushort)((crc << 8) ^ crcTable[(crc >> 8) ^ data]);
      }

      public void Calculate(byte[] data)
      {
         Calculate(data, 0, data.Length);
      }

      public void Calculate(byte[] data, int offset, int count)
      {
         for (int i = offset; i < offset + count; i++)
            Calculate(data[i]);
      }

      /// <summary>
      /// Calculates over the data from the stream's position to its end.
      /// </summary>
      public void Calculate(Stream data)
      {
         int value;
         while ((value = data.ReadByte()) >= 0)
            Calculate((byte)value);
      }

      public void Reset()
      {
         crc = 0;
      }

      private static ushort[] CreateTable()
      {
         ushort[] table = new ushort[256];
         for (int index = 0; index < 256; index++)
         {
            ushort value = (ushort)(index << 8);
            for (int bit = 0; bit < 8; bit++)
               value = (ushort)(((value & 0x8000) != 0) ? ((value << 1) ^ 0x1021) : (value << 1));
            table[index] = value;
         }
         return table;
      }
   }
}
