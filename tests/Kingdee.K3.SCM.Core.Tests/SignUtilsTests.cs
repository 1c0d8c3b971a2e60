using Kingdee.K3.SCM.Core.KDBigData;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class SignUtilsTests
    {
        [Fact]
        public void GetSignature_SameDigestForItsValuesInAnyOrder()
        {
            string sign = SignUtils.GetSignature("1700000000", "client", "secret");

            Assert.Equal(sign, SignUtils.GetSignature("secret", "1700000000", "client"));
            Assert.Matches("^[0-9A-F]{40}$", sign);
        }
    }
}
