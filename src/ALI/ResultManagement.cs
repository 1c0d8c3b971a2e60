/*
 * Turns the platform's quote-list JSON into a QuoteBillPackage. Each quote becomes a QuoteBill.
 * Each quote line is kept only when its demand-bill entry id matches an entry in the inquiry data
 * package. Amounts arriving in hundredths are scaled down, and bills and lines are stored by id
 * with the first occurrence winning. The package is passed by ref so the caller can pass null and
 * receive a new one, or pass an existing package to accumulate several replies.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里请求返回结果管理类
    /// </summary>
    public class ResultManagement
    {
        /// <summary>
        /// 根据阿里平台的返回值生成QuoteBillPackage
        /// </summary>
        /// <param name="resposeText">阿里平台的JSON返回值</param>
        /// <param name="aliPackage">阿里数据包</param>
        /// <param name="quoteBillPackage">返回的结果数据包</param>
        public static void GenerateQuoteData(string resposeText, AliPriceDataPackage aliPackage, ref QuoteBillPackage quoteBillPackage)
        {
            // Allows a null package from the caller. A new one is created and handed back through
            // ref.
            if (quoteBillPackage == null)
            {
                quoteBillPackage = new QuoteBillPackage();
            }

            // The quote list is cut out between the first '[' and the last ']'; text with no
            // list, such as an empty or error response, adds nothing.
            int sIndex = resposeText.IndexOf("[");//截取报价单主表
            int lIndex = resposeText.LastIndexOf("]");
            if (sIndex < 0 || lIndex < sIndex)
            {
                return;
            }
            string quoteListJson = resposeText.Substring(sIndex, lIndex - sIndex + 1);

            // Every element is expected to be a JSON object. A non-object element makes
            // currQuoteObj null and the indexer below throws.
            JSONArray quoteListObj = StringUtils.ToJSONArray(quoteListJson);
            foreach (object item in quoteListObj)
            {
                #region 大循环，迭代报价单
                QuoteBill quoteBill = new QuoteBill();

                Dictionary<string, object> currQuoteObj = item as Dictionary<string, object>;
                // The id, expireDate, buyOfferId, supplier, contactInfo and supplyNoteItems keys
                // are required. A missing key throws from the dictionary indexer.
                quoteBill.QuoteBillId = Convert.ToInt64(currQuoteObj["id"]);
                quoteBill.ExpireData = Convert.ToDateTime(currQuoteObj["expireDate"]);
                quoteBill.BuyOfferId = Convert.ToInt64(currQuoteObj["buyOfferId"]);

                Dictionary<string, object> currContactInfo = currQuoteObj["contactInfo"] as Dictionary<string, object>;
                // Optional contact fields become null when absent.
                quoteBill.Contact = TryGetValue<string>(currContactInfo, "contact");
                quoteBill.Mobile = TryGetValue<string>(currContactInfo, "mobile");

                // Money values arrive as hundredths. For example, freight 1250 becomes 12.50.
                quoteBill.Freight = Convert.ToDecimal(currQuoteObj["freight"]) / 100;
                quoteBill.TotalPrice = Convert.ToDecimal(currQuoteObj["totalPrice"]) / 100;
                quoteBill.GmtCreate = Convert.ToDateTime(currQuoteObj["gmtCreate"]);

                // The supplier name and address come from the nested supplier.companyInfo object.
                Dictionary<string, object> currSupplier = currQuoteObj["supplier"] as Dictionary<string, object>;
                Dictionary<string, object> currCompanyInfo = currSupplier["companyInfo"] as Dictionary<string, object>;

                string supplierName = TryGetValue<string>(currCompanyInfo, "name");
                quoteBill.SupplierAddress = TryGetValue<string>(currCompanyInfo, "companyAddress");
                quoteBill.SupplierName = supplierName;

                // The lines must arrive as an object array. Otherwise details is null and the loop
                // below throws.
                object[] details = currQuoteObj["supplyNoteItems"] as object[];

                #region 小循环，迭代报价单明细

                //第二层遍历，报价单body
                foreach (object entry in details)
                {
                    Dictionary<string, object> currEntry = entry as Dictionary<string, object>;
                    QuoteBillEntry quoteBillEntry = new QuoteBillEntry();
                    // prItemId links the quote line back to the demand-bill entry that was
                    // published.
                    quoteBillEntry.PurReqEntryId = Convert.ToInt64(currEntry["prItemId"]);//需求单据体映射
                    // A null match means the line did not come from this inquiry package, and the
                    // line is skipped.
                    quoteBillEntry.AliPriceDataEntry = aliPackage.FindEntry(quoteBillEntry.PurReqEntryId);//通过需求单据体Id配对询价单
                    
                    //只有在询价包中的数据体才存到报价单表中，以免写入后的报价单表中的内容超过询价的报价单数(千万注意不要把非K3的询价单导入后进行报价单回导)
                    if (quoteBillEntry.AliPriceDataEntry != null)
                    {
                        quoteBillEntry.QuoteBillId = quoteBill.QuoteBillId;
                        quoteBillEntry.QuoteItemId = Convert.ToInt64(currEntry["id"]);
                        quoteBillEntry.Subject = Convert.ToString(currEntry["subject"]);
                        quoteBillEntry.Qty = Convert.ToDecimal(currEntry["amount"]);
                        // For example, price 999 becomes 9.99.
                        quoteBillEntry.Price = Convert.ToDecimal(currEntry["price"]) / 100;
                        quoteBillEntry.Unit = Convert.ToString(currEntry["unit"]);
                        decimal taxRate = Convert.ToDecimal(currEntry["taxRate"]);
                        // A tax rate of -1 is stored as 0. For example, -1 becomes 0 and 13 stays
                        // 13.
                        if (taxRate == -1.0M)
                        {
                            taxRate = 0.0M;
                        }
                        quoteBillEntry.TaxRate = taxRate;
                        quoteBillEntry.SupplierName = supplierName;

                        //放入数据包
                        if (!quoteBillPackage.Entrys.ContainsKey(quoteBillEntry.QuoteItemId))
                        {
                            quoteBillPackage.Entrys.Add(quoteBillEntry.QuoteItemId, quoteBillEntry);
                        }
                    }
                }
                #endregion

                // The bill is stored even when none of its lines matched the package.
                if (!quoteBillPackage.Bills.ContainsKey(quoteBill.QuoteBillId))
                {
                    quoteBillPackage.Bills.Add(quoteBill.QuoteBillId, quoteBill);
                }
                #endregion
            }
        }

        /// <summary>
        /// 安全获取字典里的内容
        /// </summary>
        private static T TryGetValue<T>(Dictionary<string, object> dic, string key)
        {
            // A null dictionary throws here. A missing key returns default, which is null for
            // string.
            if (dic.ContainsKey(key))
            {
                // This is a direct cast, so a value of another type, such as a number where string
                // is asked for, throws InvalidCastException.
                return (T)dic[key];
            }
            return default(T);
        }
    }
}
