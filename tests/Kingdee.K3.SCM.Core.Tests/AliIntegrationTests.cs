/*
 * Tests of the purchase-platform integration that send real HTTP requests to an in-memory
 * replacement platform on a free loopback port. xUnit builds a new instance for every test, so
 * each test gets its own server, and no exported organisations, inquiries or ids carry over
 * between tests. The flows mirror what the server enforces: import the organisation, then publish
 * an inquiry to get its buyOfferId. After that a quotation is added through the server and read
 * back through GetQuoteData, and GenerateQuoteData turns it into a package.
 */
using System;
using System.Globalization;
using System.Linq;
using Kingdee.K3.SCM.Core.ALI;
using ReplacementServices;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class AliIntegrationTests : IDisposable
    {
        /// <summary>
        /// Only enterprise "10001" is authorised, so requests as "20002" get the server's 718
        /// (publish) or 711 (quotation list) errors.
        /// </summary>
        private readonly AliPlatformServer platform = new AliPlatformServer("10001");

        public AliIntegrationTests()
        {
            // Port 0 makes the server pick a free port, and platform.Url then holds the base
            // address every Config uses.
            platform.Start(0);
        }

        public void Dispose()
        {
            platform.Stop();
        }

        /// <summary>
        /// The system params are enterprise, user and org in that order; with the defaults the
        /// query starts enterpriseid=10001&amp;userid=7&amp;orgunitid=1, as the path asserted in
        /// PostQueryPrice_PublishesInquiry shows.
        /// </summary>
        private RequestConfig Config(string method, string enterpriseId = "10001", string orgId = "1")
        {
            return new RequestConfig(method, platform.Url, new RequestSystemParams(enterpriseId, "7", orgId));
        }

        private long PublishInquiry()
        {
            // The import has to come first: the server answers postBuyOffer with 606 for an
            // organisation that was never exported.
            RequestManagement.PostImportOrg(Config(AliOpenAPI.ImportOrg));
            RequestConfig config = Config(AliOpenAPI.PublishQueryPrice);
            config.AddParam("subject", "bolts");
            // The server numbers ids from 1001 upward, so in a fresh instance the first inquiry
            // gets 1001.
            return RequestManagement.PostQueryPrice(config).ResponseBillId;
        }

        private QuoteResult GetQuotes(long buyOfferId, string enterpriseId = "10001")
        {
            RequestConfig config = Config(AliOpenAPI.GetQuoteListByQueryPriceId, enterpriseId);
            config.AddParam("buyOfferId", buyOfferId.ToString());
            return RequestManagement.GetQuoteData(config);
        }

        [Fact]
        public void PostQueryPrice_PublishesInquiry()
        {
            RequestManagement.PostImportOrg(Config(AliOpenAPI.ImportOrg));
            RequestConfig config = Config(AliOpenAPI.PublishQueryPrice);
            config.AddParam("subject", "bolts");
            // The value holds '+', spaces, '&', '=' and '#' so that both the URL escaping and the
            // server's decoding of it are checked.
            config.AddParam("contactPhone", "+86 21 A&B=C #1");

            QueryPriceResult result = RequestManagement.PostQueryPrice(config);

            Assert.True(result.IsSuccess);
            Assert.Equal(AliConst.TipPublishSuccess, result.DetailMessage);
            Assert.Equal("bolts", platform.GetInquiry(result.ResponseBillId)["subject"]);
            Assert.Equal("+86 21 A&B=C #1", platform.GetInquiry(result.ResponseBillId)["contactPhone"]);
            // The path is the base URL, then /param/1/com.kingdee.purchase.openapi/, then the
            // method, then the system params and the added params in the order they were added.
            // For example, '+' becomes %2B and '&' becomes %26.
            Assert.Equal(platform.Url + "/param/1/com.kingdee.purchase.openapi/buyoffer.postBuyOffer?enterpriseid=10001&userid=7&orgunitid=1&subject=bolts&contactPhone=%2B86%2021%20A%26B%3DC%20%231", config.Path);
        }

        [Fact]
        public void PostImportOrg_FirstExportThenRepeat()
        {
            ImportOrgResult first = RequestManagement.PostImportOrg(Config(AliOpenAPI.ImportOrg));
            // The server answers result 1 when it first stores enterprise/org and 0 when it
            // already has it, and that 0 is what the test expects to become IsRepeatImport.
            ImportOrgResult repeat = RequestManagement.PostImportOrg(Config(AliOpenAPI.ImportOrg));

            Assert.True(first.IsSuccess);
            Assert.False(first.IsRepeatImport);
            Assert.True(repeat.IsSuccess);
            Assert.True(repeat.IsRepeatImport);
        }

        [Fact]
        public void GetQuoteData_LoadsQuotationsIntoPackage()
        {
            long buyOfferId = PublishInquiry();
            // The server sends money in cents: freight 1250, prices 125 and 300, and total 12.5 +
            // 100 × 1.25 + 1 × 3 = 140.5, so 14050. The asserts expect currency units back. The
            // quotation takes id 1002 and its lines take 1003 and 1004.
            long quoteId = platform.Quote(buyOfferId, "Acme Supply", "Li", 12.5m, new DateTime(2027, 1, 31),
                new SupplyNoteItem { PrItemId = 501, Subject = "M8 bolt", Amount = 100, Price = 1.25m, Unit = "pcs", TaxRate = -1 },
                new SupplyNoteItem { PrItemId = 999, Subject = "not requested", Amount = 1, Price = 3m, Unit = "pcs", TaxRate = 13 });
            AliPriceDataPackage aliPackage = new AliPriceDataPackage();
            aliPackage.DataEntrys.Add(501, new AliPriceDataEntry { PurReqEntryId = 501, QueryPriceBillId = buyOfferId });

            QuoteResult result = GetQuotes(buyOfferId);
            QuoteBillPackage package = null;
            ResultManagement.GenerateQuoteData(result.ResponseText, aliPackage, ref package);

            Assert.True(result.ExistQueryPriceBill);
            Assert.True(result.ExistQuoteData);
            Assert.True(result.RequestHasAuthenticated);
            QuoteBill bill = package.FindBill(quoteId);
            Assert.Equal("Acme Supply", bill.SupplierName);
            Assert.Equal(12.5m, bill.Freight);
            Assert.Equal(140.5m, bill.TotalPrice);
            // The expiry travels as a "yyyy-MM-dd HH:mm:ss" string and must come back as midnight
            // on that day.
            Assert.Equal(new DateTime(2027, 1, 31), bill.ExpireData);
            QuoteBillEntry entry = Assert.Single(package.Entrys.Values);
            Assert.Equal(501, entry.PurReqEntryId);
            Assert.Equal(1.25m, entry.Price);
            Assert.Equal(100m, entry.Qty);
            // The quoted tax rate of -1 is expected to end up as 0.
            Assert.Equal(0m, entry.TaxRate);
            // The entry must point at the package's own AliPriceDataEntry object, not at a copy.
            Assert.Same(aliPackage.FindEntry(501), entry.AliPriceDataEntry);
        }

        [Fact]
        public void GetQuoteData_NoInquiryNoQuotationsNotAuthenticated()
        {
            long buyOfferId = PublishInquiry();

            // The inquiry exists but nobody has quoted, so the server returns an empty
            // quotationList.
            QuoteResult none = GetQuotes(buyOfferId);
            // An id the server never issued gets error 704: the inquiry is not found, but the
            // request still counts as authenticated.
            QuoteResult unknown = GetQuotes(buyOfferId + 100);
            // An unauthorised enterprise gets error 711, which must show as an unauthenticated
            // request.
            QuoteResult stranger = GetQuotes(buyOfferId, "20002");

            Assert.True(none.ExistQueryPriceBill);
            Assert.False(none.ExistQuoteData);
            Assert.False(unknown.ExistQueryPriceBill);
            Assert.True(unknown.RequestHasAuthenticated);
            Assert.False(stranger.RequestHasAuthenticated);
        }

        [Fact]
        public void PostQueryPrice_OrgNotUploadedAndNotAuthorisedTips()
        {
            // Organisation "2" was never imported, so the server answers 606. The
            // enterprise-"20002" request gets 718, and each code must map to its own tip.
            QueryPriceResult notUploaded = RequestManagement.PostQueryPrice(Config(AliOpenAPI.PublishQueryPrice, orgId: "2"));
            QueryPriceResult notAuthorised = RequestManagement.PostQueryPrice(Config(AliOpenAPI.PublishQueryPrice, "20002"));

            Assert.False(notUploaded.IsSuccess);
            Assert.Equal(AliConst.TipOrgNotUpload, notUploaded.DetailMessage);
            Assert.Equal(AliConst.TipOrgNotAuthorize, notAuthorised.DetailMessage);
            // A failed publish leaves ResponseBillId at 0.
            Assert.Equal(0, notUploaded.ResponseBillId);
        }

        [Fact]
        public void Requests_ClosedPortFailToContact()
        {
            RequestConfig config = new RequestConfig(AliOpenAPI.PublishQueryPrice, TestPorts.ClosedUrl(), new RequestSystemParams("10001", "7", "1"));

            QueryPriceResult result = RequestManagement.PostQueryPrice(config);

            // With no server answering, IsSuccessResponse is false, unlike the refused requests
            // above, which still got an answer.
            Assert.False(result.IsSuccessResponse);
            Assert.Equal(AliConst.TipFailToContactServer, result.DetailMessage);
            // ExistQuoteData is nullable: it is null when the server could not be contacted, as
            // opposed to false for an empty list.
            Assert.Null(RequestManagement.GetQuoteData(config).ExistQuoteData);
        }

        [Fact]
        public void GetAutoLoginWebContent_PostsParamsAsHiddenInputs()
        {
            AutoLoginConfig config = new AutoLoginConfig(AutoLoginTargetUrl.RECEIVE_QUOTATION_LIST, platform.Url, new RequestSystemParams("10001", "7", "1"));
            config.AddParam(AliConst.Key_UserId, "8");

            string page = RequestManagement.GetAutoLoginWebContent(config);

            // The form action is built from the same base URL and path prefix as API calls, with
            // autologin as the method.
            Assert.Contains("<form id='formId' method='post' action='" + platform.Url + "/param/1/com.kingdee.purchase.openapi/autologin'>", page);
            // The target enum is posted by its name.
            Assert.Contains("<input type='hidden' name='targetUrlEnum' value='RECEIVE_QUOTATION_LIST' />", page);
            Assert.Contains("<input type='hidden' name='userid' value='8' />", page);
            Assert.Contains("onload='submitForm();'", page);
        }

        [Fact]
        public void RequestConfig_AddParamKeepsOrderAndFirstValue()
        {
            // The .invalid domain never resolves; the test only builds paths and sends nothing.
            RequestConfig config = new RequestConfig("m", "http://platform.invalid", new RequestSystemParams("1", "2", "3"));
            config.AddParam("b", "x");
            // Adding the user-id key again keeps "2" and adds nothing to the path, while "b" is
            // appended after the system params.
            config.AddParam(AliConst.Key_UserId, "9");

            Assert.EndsWith("/m?enterpriseid=1&userid=2&orgunitid=3&b=x", config.Path);
            Assert.Equal("2", config.Value_UserId);
            // Without system params the path has no query string at all.
            Assert.Equal("http://platform.invalid/param/1/com.kingdee.purchase.openapi/m", new RequestConfig("m", "http://platform.invalid").Path);
        }

        [Fact]
        public void CanPublish_EachFailingConditionHasItsTip()
        {
            // Setting CurrentCulture here affects the current thread for the rest of the test.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // A factory, so every case starts from a fresh entry that passes all checks; Qty 5.00
            // is a whole number.
            Func<AliPostDataEntry> good = () => new AliPostDataEntry
            {
                DocumentStatus = AliConst.ConvertToDocumentStatus("C"),
                CloseStatus = AliConst.ConvertToAorBStatus("A"),
                ContactId = 1,
                ContactName = "Li",
                ContactPhone = "123",
                Qty = 5.00m,
            };
            Assert.True(good().CanPublish);
            Assert.Equal("", good().Tip);

            // breaks[i] is paired with tips[i] by position, so the two arrays must stay in the
            // same order and length. Each break applied alone must block publishing with exactly
            // that tip.
            Action<AliPostDataEntry>[] breaks =
            {
                e => e.DocumentStatus = AliConst.ConvertToDocumentStatus("B"),
                e => e.CancelStatus = AliConst.ConvertToAorBStatus("B"),
                e => e.CloseStatus = AorBStatus.B,
                e => e.EntryCloseStatus = AorBStatus.B,
                e => e.EntryTerminateStatus = AorBStatus.B,
                e => e.QueryPriceBillId = -3,
                e => e.ContactName = "",
                e => e.ContactPhone = null,
                e => e.Qty = 5.50m,
                e => e.HasPermission = false,
            };
            string[] tips =
            {
                AliConst.TipFailBillNotAudit, AliConst.TipFailBillCancel, AliConst.TipFailBillClose, AliConst.TipFailEntryClose,
                AliConst.TipFailEntryTerminate, AliConst.TipFailEntryHasPublish, AliConst.TipFailEntryContactIsNullOrEmpty,
                AliConst.TipFailContactPhoneIsNullOrEmpty, AliConst.TipFailEntryQtyIsDecimal, AliConst.TipHasNoPermissionPublish,
            };
            for (int i = 0; i < breaks.Length; i++)
            {
                AliPostDataEntry entry = good();
                breaks[i](entry);
                Assert.False(entry.CanPublish);
                Assert.Equal(tips[i], entry.Tip);
            }
            AliPostDataEntry noContact = good();
            // A contact id of 0 blocks publishing but leaves the tip empty, unlike the empty
            // contact name above.
            noContact.ContactId = 0;
            Assert.False(noContact.CanPublish);
            Assert.Equal("", noContact.Tip);
        }

        [Fact]
        public void StatusConversions_UnknownFallsBack()
        {
            // An unknown or lower-case code and null all fall back to C; "Z" maps to itself.
            Assert.Equal(DocumentStatus.Z, AliConst.ConvertToDocumentStatus("Z"));
            Assert.Equal(DocumentStatus.C, AliConst.ConvertToDocumentStatus("a"));
            Assert.Equal(DocumentStatus.C, AliConst.ConvertToDocumentStatus(null));
            // For A/B statuses, any code other than "B" gives A.
            Assert.Equal(AorBStatus.A, AliConst.ConvertToAorBStatus("C"));
        }

        [Fact]
        public void IsEffective_NeedsNumericEnterpriseAndAddress()
        {
            // The enterprise id has to be numeric and the address present: "abc" and a missing
            // address both fail.
            Assert.True(new AliIntegrationSystemParams { EnterpriseId = "123", PlatformAddress = "http://platform.invalid" }.IsEffective);
            Assert.False(new AliIntegrationSystemParams { EnterpriseId = "abc", PlatformAddress = "http://platform.invalid" }.IsEffective);
            Assert.False(new AliIntegrationSystemParams { EnterpriseId = "123" }.IsEffective);
        }
    }
}
