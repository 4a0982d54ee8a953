/*
 * Reaches StructMarshaler by its full type name through reflection and checks that
 * VariantBoolToManagedBool maps VARIANT_TRUE (-1) to true and 0 to false.
 */
using System.Reflection;
using Belrilor.ConfigurationFramework.Interop;
using Xunit;

namespace Belrilor.Tests.ConfigurationFramework
{
    public class StructMarshalerTests
    {
        [Fact]
        public void VariantBoolToManagedBool_ReadsVariantTrueAsTrue()
        {
            MethodInfo convert = typeof(ErrorTranslator).Assembly
                .GetType("Belrilor.ConfigurationFramework.Interop.StructMarshaler")
                .GetMethod("VariantBoolToManagedBool");

            // The method is static, so Invoke gets no target.
            Assert.Equal(true, convert.Invoke(null, new object[] { (short)-1 }));
            Assert.Equal(false, convert.Invoke(null, new object[] { (short)0 }));
        }
    }
}
