// Replacement for the company data service (not the real service): answers the signed company
// query from a list of companies it keeps in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ReplacementServices
{
    public class CompanyDataServer : LoopbackHttpServer
    {
        public const int NotFoundCode = 1002;

        public const string CompanyListPath = "/api/company/list.action";

        private readonly string clientId;
        private readonly string secret;
        private readonly List<string> companies;

        public CompanyDataServer(string clientId, string secret, IEnumerable<string> companies)
        {
            this.clientId = clientId;
            this.secret = secret;
            this.companies = companies.ToList();
        }

        /// <summary>
        /// Takes clientId, timestamp, sign and name; answers the companies whose name contains it.
        /// Any other path, the licence query among them, is refused.
        /// </summary>
        protected override string Answer(string path, NameValueCollection query, NameValueCollection form)
        {
            if (path != CompanyListPath)
            {
                return "response_error:[unknown path]";
            }
            if (form["clientId"] != clientId || !string.Equals(form["sign"], Sign(form["timestamp"], clientId, secret), StringComparison.OrdinalIgnoreCase))
            {
                return "response_error:[invalid sign]";
            }
            string name = form["name"] ?? "";
            JArray found = new JArray(companies.Where(c => c.Contains(name)).Select(c => new JObject { { "name", c } }));
            JObject answer = found.Count == 0
                ? new JObject { { "code", NotFoundCode }, { "msg", "company not found" } }
                : new JObject { { "code", 200 }, { "msg", "ok" }, { "data", found } };
            return answer.ToString();
        }

        /// <summary>
        /// SHA1 of the three values sorted ordinally and joined, as upper-case hex.
        /// </summary>
        private static string Sign(params string[] values)
        {
            string joined = string.Concat(values.Select(v => v ?? "").OrderBy(v => v, StringComparer.Ordinal));
            return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(joined)));
        }
    }
}
