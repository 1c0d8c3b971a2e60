// Replacement for the purchase e-commerce platform (not the real platform): keeps exported
// organisations, published inquiries and suppliers' quotations in memory and answers the open
// API methods the library calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ReplacementServices
{
    public class AliPlatformServer : LoopbackHttpServer
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly HashSet<string> enterprises;
        private readonly HashSet<string> exportedOrgs = new HashSet<string>();
        private readonly Dictionary<long, NameValueCollection> inquiries = new Dictionary<long, NameValueCollection>();
        private readonly Dictionary<long, List<JObject>> quotations = new Dictionary<long, List<JObject>>();
        private long lastId = 1000;

        /// <summary>
        /// The enterprises that have authorised the platform.
        /// </summary>
        public AliPlatformServer(params string[] enterpriseIds)
        {
            enterprises = new HashSet<string>(enterpriseIds);
        }

        /// <summary>
        /// The params each inquiry was published with, by its id.
        /// </summary>
        public NameValueCollection GetInquiry(long buyOfferId)
        {
            lock (this)
            {
                return inquiries[buyOfferId];
            }
        }

        /// <summary>
        /// A supplier quotes on an inquiry; prices in currency units. Returns the quotation's id.
        /// </summary>
        public long Quote(long buyOfferId, string supplierName, string contact, decimal freight, DateTime expireDate, params SupplyNoteItem[] items)
        {
            lock (this)
            {
                if (!inquiries.ContainsKey(buyOfferId))
                {
                    throw new ArgumentException("No inquiry " + buyOfferId);
                }
                long id = ++lastId;
                JArray lines = new JArray(items.Select(item => new JObject
                {
                    { "prItemId", item.PrItemId },
                    { "id", ++lastId },
                    { "subject", item.Subject },
                    { "amount", item.Amount },
                    { "price", ToCents(item.Price) },
                    { "unit", item.Unit },
                    { "taxRate", item.TaxRate },
                }));
                decimal total = freight + items.Sum(item => item.Amount * item.Price);
                quotations[buyOfferId].Add(new JObject
                {
                    { "id", id },
                    { "expireDate", expireDate.ToString(DateFormat) },
                    { "buyOfferId", buyOfferId },
                    { "contactInfo", new JObject { { "contact", contact } } },
                    { "freight", ToCents(freight) },
                    { "totalPrice", ToCents(total) },
                    { "gmtCreate", DateTime.Now.ToString(DateFormat) },
                    { "supplier", new JObject { { "companyInfo", new JObject { { "name", supplierName } } } } },
                    { "supplyNoteItems", lines },
                });
                return id;
            }
        }

        protected override string Answer(string path, NameValueCollection query, NameValueCollection form)
        {
            string enterprise = query["enterpriseid"] ?? "";
            string org = enterprise + "/" + query["orgunitid"];
            switch (path.Substring(path.LastIndexOf('/') + 1))
            {
                case "company.postCompanyOrg":
                    if (!enterprises.Contains(enterprise))
                    {
                        return Error(718, "enterprise not authorised");
                    }
                    return Success(new JObject { { "result", exportedOrgs.Add(org) ? 1 : 0 } });
                case "buyoffer.postBuyOffer":
                    if (!enterprises.Contains(enterprise))
                    {
                        return Error(718, "enterprise not authorised");
                    }
                    if (!exportedOrgs.Contains(org))
                    {
                        return Error(606, "organisation not uploaded");
                    }
                    long id = ++lastId;
                    inquiries[id] = query;
                    quotations[id] = new List<JObject>();
                    return Success(new JObject { { "buyOfferId", id } });
                case "quotation.getQuotationListByBuyOffId":
                    if (!enterprises.Contains(enterprise))
                    {
                        return Error(711, "request not authenticated");
                    }
                    long buyOfferId;
                    if (!long.TryParse(query["buyOfferId"], out buyOfferId) || !quotations.ContainsKey(buyOfferId))
                    {
                        return Error(704, "inquiry not found");
                    }
                    return Success(new JObject { { "quotationList", new JArray(quotations[buyOfferId]) } });
                default:
                    return Error(404, "unknown method");
            }
        }

        private static long ToCents(decimal amount)
        {
            return (long)Math.Round(amount * 100);
        }

        private static string Success(JObject data)
        {
            return new JObject { { "isSuccess", 1 }, { "data", data } }.ToString(Formatting.None);
        }

        private static string Error(int code, string message)
        {
            return new JObject { { "isSuccess", 0 }, { "errorCode", code }, { "errorMessage", message } }.ToString(Formatting.None);
        }
    }

    /// <summary>
    /// One line of a supplier's quotation.
    /// </summary>
    public class SupplyNoteItem
    {
        public long PrItemId { get; set; }

        public string Subject { get; set; }

        public decimal Amount { get; set; }

        public decimal Price { get; set; }

        public string Unit { get; set; }

        public decimal TaxRate { get; set; }
    }
}
