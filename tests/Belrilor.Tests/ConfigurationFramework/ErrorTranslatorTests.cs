/*
 * Checks that ErrorTranslator.HRESULTtoMessage gives each known HRESULT its fixed message and any
 * other code the unknown error message.
 */
using Belrilor.ConfigurationFramework.Interop;
using Xunit;

namespace Belrilor.Tests.ConfigurationFramework
{
    public class ErrorTranslatorTests
    {
        [Fact]
        public void HRESULTtoMessage_AnswersEachCodeWithItsMessage()
        {
            // unchecked lets codes with the high bit set be written as negative int values.
            Assert.Equal("The file could not be found.", ErrorTranslator.HRESULTtoMessage(unchecked((int)0x80030002)));
            Assert.Equal("An XML error occurred.", ErrorTranslator.HRESULTtoMessage(unchecked((int)0x80038e42)));
            Assert.Equal("A database error occurred.", ErrorTranslator.HRESULTtoMessage(unchecked((int)0x80038fff)));
            Assert.Equal("An unknown error occurred.", ErrorTranslator.HRESULTtoMessage(0x12345));
        }
    }
}
