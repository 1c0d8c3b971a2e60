/*
 * Tests the request helper and the signing helpers against an in-process company data server. A
 * helper builds a signed query dictionary, and each request test posts it either to the server's
 * URL or to a port with no listener. The tests then read the JSON reply's error flag, message and
 * result codes. The remaining tests need no server: they check how form parameters are encoded,
 * that the signature is the SHA-1 of its three values in sorted order, that the check ignores
 * letter case, and how the unsigned shift helper behaves.
 */
using System.Collections.Generic;
using Kingdee.K3.SCM.Core.KDBigData;
using Newtonsoft.Json.Linq;
using ReplacementServices;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class KDBigDataTests
    {
        /// <summary>
        /// Builds the four form fields of a signed request. The sign is computed over the
        /// timestamp, the client id and the given secret, then lower-cased. Passing a secret other
        /// than the one the server was created with gives a signature the server refuses.
        /// </summary>
        private static Dictionary<string, string> SignedQuery(string name, string secret = "s3cret")
        {
            // A fixed timestamp makes the sign the same on every run.
            string timestamp = "1765700000000";
            return new Dictionary<string, string>
            {
                { "clientId", "client-1" },
                { "timestamp", timestamp },
                { "sign", SignUtils.GetSignature(timestamp, "client-1", secret).ToLower() },
                { "name", name },
            };
        }

        [Fact]
        public void PostRequestByDict_SignedQueryFoundAndNotFound()
        {
            using (CompanyDataServer server = new CompanyDataServer("client-1", "s3cret", new[] { "北京 Alpha 科技有限公司", "Beta Trading Ltd" }))
            {
                // Port 0 is passed, and the URLs are built from server.Url rather than from a
                // fixed port.
                server.Start(0);

                // The first name is part of a stored name and matches it, while the second matches
                // no stored name; the found reply's data carries the full stored name.
                JObject found = KDRequestHelper.PostRequestByDict(server.Url + "/api/company/list.action", SignedQuery("Alpha 科技"));
                JObject missing = KDRequestHelper.PostRequestByDict(server.Url + "/api/company/list.action", SignedQuery("Gamma"));

                Assert.Equal(0, (int)found["response_error"]);
                Assert.Equal("北京 Alpha 科技有限公司", (string)found["data"][0]["name"]);
                // A match gives code "200" with "ok", and no match gives "1002". For the miss,
                // GetResultCodeMessage returns a different text from the reply's own message.
                Assert.Equal("200", KDRequestHelper.GetResultCode(found));
                Assert.Equal("1002", KDRequestHelper.GetResultCode(missing));
                Assert.Equal("company not found", KDRequestHelper.GetResultMessage(missing));
                Assert.StartsWith("未找到该企业信息", KDRequestHelper.GetResultCodeMessage(missing));
                Assert.Equal("ok", KDRequestHelper.GetResultCodeMessage(found));
            }
        }

        [Fact]
        public void PostRequestByDict_BadSignOrOtherPathIsErrorReply()
        {
            using (CompanyDataServer server = new CompanyDataServer("client-1", "s3cret", new[] { "Beta Trading Ltd" }))
            {
                server.Start(0);

                // The query is signed with a wrong secret, so the reply carries response_error 1
                // and "invalid sign".
                JObject reply = KDRequestHelper.PostRequestByDict(server.Url + "/api/company/list.action", SignedQuery("Beta", "wrong"));

                Assert.Equal(1, (int)reply["response_error"]);
                Assert.Equal("invalid sign", (string)reply["message"]);
                // This server answers the licence path with "unknown path" even when the sign is
                // valid.
                JObject licence = KDRequestHelper.PostRequestByDict(server.Url + IntelligenceDataLicenseRequest.PATH_SEGMENT, SignedQuery("Beta"));
                Assert.Equal(1, (int)licence["response_error"]);
                Assert.Equal("unknown path", (string)licence["message"]);
            }
        }

        [Fact]
        public void PostRequestByDict_NoServerIsErrorResult()
        {
            // With nothing listening, the helper returns an error object instead of throwing; here
            // response_error is read back as the string "1".
            JObject reply = KDRequestHelper.PostRequestByDict(TestPorts.ClosedUrl() + "/api/company/list.action", SignedQuery("Beta"));

            Assert.Equal("1", (string)reply["response_error"]);
            Assert.False(string.IsNullOrEmpty((string)reply["message"]));
        }

        [Fact]
        public void ParseParameter_EncodesValuesNotKeys()
        {
            // Keys stay as they are, while in values spaces become '+' and '&' becomes %26; pairs
            // are joined with '&', and an empty dictionary gives "".
            Assert.Equal("a b=x+y&c=%26", KDRequestHelper.ParseParameter(new Dictionary<string, string> { { "a b", "x y" }, { "c", "&" } }));
            Assert.Equal("", KDRequestHelper.ParseParameter(new Dictionary<string, string>()));
        }

        [Fact]
        public void GetSignature_SameDigestForItsValuesInAnyOrder()
        {
            string sign = SignUtils.GetSignature("1700000000", "client", "secret");

            // The arguments are given in a rotated order and still produce the same digest, which
            // is 40 upper-case hex digits long, the length of a SHA-1 digest.
            Assert.Equal(sign, SignUtils.GetSignature("secret", "1700000000", "client"));
            Assert.Matches("^[0-9A-F]{40}$", sign);
        }

        [Fact]
        public void CheckSignature_IgnoresTokenCase()
        {
            string sign = SignUtils.GetSignature("t", "c", "s");

            // A lower-cased token still passes the check, while a different secret fails it.
            Assert.True(SignUtils.CheckSignature(sign.ToLower(), "t", "c", "s"));
            Assert.False(SignUtils.CheckSignature(sign, "t", "c", "other"));
            // The values are sorted and concatenated before hashing: "t", "c", "s" sort to "cst".
            Assert.Equal(SignUtils.EncryptToSHA1("cst"), sign);
        }

        [Fact]
        public void MoveByte_NegativeShiftsInZeros()
        {
            // The shift is unsigned: -1 shifted by 4 gives 0x0FFFFFFF = 268435455, and 255 shifted
            // by 4 gives 15.
            Assert.Equal(268435455, SignUtils.MoveByte(-1, 4));
            Assert.Equal(-1 >>> 8, SignUtils.MoveByte(-1, 8));
            Assert.Equal(15, SignUtils.MoveByte(255, 4));
        }
    }
}
