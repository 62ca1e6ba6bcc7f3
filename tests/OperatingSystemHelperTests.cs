/*
 * Tests of OperatingSystemHelper on the platform the tests run on, which is not Windows.
 */
using Xunit;

namespace Avatar.Tests
    {
    public class OperatingSystemHelperTests
        {
        [Fact]
        public void OtherPlatformIsUnknown()
            {
            Assert.Equal(OperatingSystemHelper.OSEnum.Unknown, OperatingSystemHelper.GetOperatingSystem());
            }
        }
    }
