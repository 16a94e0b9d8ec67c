/*
 * Checks KeyHelper labels. 0x1E starts the ASDF row, and 0x0B is 0x02 + 9, the tenth digit "0".
 * Plain 0x48, without the E0 prefix, gives an empty string.
 */
namespace Ixtelin.Sophia.Tests
{
    using Ixtelin.Synapse3.Common;
    using Xunit;

    public class KeyHelperTests
    {
        [Fact]
        public void ScanCodesGiveKeyLabelsAndUnknownCodesNone()
        {
            KeyHelper keys = new KeyHelper();

            Assert.Equal("A", keys.GetAssignmentText(0x1E));
            Assert.Equal("0", keys.GetAssignmentText(0x0B));
            Assert.Equal("Up", keys.GetAssignmentText(0xE048));
            Assert.Equal(string.Empty, keys.GetAssignmentText(0x48));
        }
    }
}
