/*
 * Tests that StatementEvaluator turns an expression with the NodeId variable into an unsigned
 * value or refuses it, and that VendorIDs maps a vendor number to its registered name.
 */
using Belrilor.CanOpen;
using Xunit;

namespace Belrilor.Tests.CanOpen
{
    public class CanOpenHelperTests
    {
        [Fact]
        public void TryEvaluate_ReadsTheNodeId()
        {
            ulong result;

            // With node ID 5, 0x180 + 5 gives 0x185.
            Assert.True(new StatementEvaluator().TryEvaluate("0x180 + NodeId", 5, out result));
            Assert.Equal(0x185UL, result);
        }

        [Theory]
        [InlineData("0x180 +")]
        [InlineData("0x180 + NodeID")]
        [InlineData("NodeId / 2")]
        [InlineData("-NodeId")]
        public void TryEvaluate_RefusesWhatIsNoUnsignedInteger(string expression)
        {
            ulong result;

            // Each case must fail: a dangling operator, NodeID in another case, a division and a
            // negation.
            Assert.False(new StatementEvaluator().TryEvaluate(expression, 5, out result));
        }

        [Fact]
        public void GetVendorName_AnswersTheRegisteredName_OrNull()
        {
            VendorIDs vendors = new VendorIDs();

            Assert.Equal("Beckhoff Automation GmbH & Co. KG", vendors.GetVendorName(2));
            // 0x7C has no registered vendor, so null comes back.
            Assert.Null(vendors.GetVendorName(0x7C));
        }
    }
}
