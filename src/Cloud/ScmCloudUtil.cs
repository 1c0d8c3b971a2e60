/*
 * Holds amount summaries and chart series for sales and purchase analysis. ScmCloudUtil formats
 * amounts for display, either as two-decimal strings or in units of ten thousand. Each formatter
 * returns a bare "0" or 0 for zero, skipping the formatting.
 */
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.Cloud
{
    public class BusinessAnalysisData
    {
        /// <summary>
        /// The total amount, set by whoever fills the object.
        /// </summary>
        public decimal AllAmount;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title = string.Empty;

        /// <summary>
        /// 汇总
        /// </summary>
        public Dictionary<string, decimal> AmountTop3 = new Dictionary<string, decimal>();

        /// <summary>
        /// A key that is already present keeps its first value. Nothing caps the dictionary at
        /// three entries.
        /// </summary>
        public void AddTop3Data(string key, decimal value)
        {
            if (!AmountTop3.ContainsKey(key))
            {
                AmountTop3.Add(key, value);
            }
        }

    }

    public class Sal_BusinessAnalysisData
    {
        public BusinessAnalysisData AllAmountData;

        public BusinessAnalysisData BackAmountData;

        public BusinessAnalysisData ProfitData;


    }

    public class Pur_BusinessAnalysisData
    {
        public BusinessAnalysisData PurOrderAllAmountData;

        public BusinessAnalysisData PurAllCostData;
    }

    public class Sal_ChartOrderData 
    {
        public List<double> OrderData;
    }

    public class Sal_ChartProfitData
    {
        public List<double> IncomeData;
        public List<double> CostData;
    }

    public class Pur_ChartOrderData
    {
        public List<double> OrderData;
    }

    public class Pur_ChartSupplierItem
    {
        public double Value;
        public string SupplierName;
    }

    public class Pur_ChartSupplierData
    {
        public List<Pur_ChartSupplierItem> SupplierData;
    }

    /// <summary>
    /// 云端数据的日期与金额格式化工具
    /// </summary>
    public class ScmCloudUtil
    {
        /// <summary>
        /// 取日期所在年度的第一天
        /// </summary>
        public DateTime GetFirstDayInYear(DateTime date)
        {
            // For year Y this parses the text Y/1/1 using the current culture's date rules.
            return Convert.ToDateTime(date.Year + "/1/1");
        }

        /// <summary>
        /// 金额格式化为两位小数
        /// </summary>
        public string FormatAmount(decimal inputAmount)
        {
            // Zero gives "0" rather than "0.00".
            if (inputAmount == 0)
            {
                return "0";
            }
            // n2 rounds to two places and adds the culture's group separators. For example, 1234.5
            // gives 1,234.50 under a comma-grouping culture.
            return inputAmount.ToString("n2");
        }

        /// <summary>
        /// 金额格式化为以万为单位的两位小数
        /// </summary>
        public string FormatAmountToW(decimal inputAmount)
        {
            if (inputAmount == 0)
            {
                return "0";
            }
            // For example, 123456 becomes 12.3456, which n2 rounds to 12.35.
            return (inputAmount / 10000).ToString("n2");
        }

        /// <summary>
        /// 金额换算为以万为单位并保留两位小数
        /// </summary>
        public double FormatAmountToWDouble(double inputAmount)
        {
            if (inputAmount == 0)
            {
                return 0;
            }
            // The rounded text is parsed back in the same culture. For example, 123456 becomes
            // 12.35 as a double.
            return Convert.ToDouble((inputAmount / 10000).ToString("n2"));
        }

        /// <summary>
        /// 金额保留两位小数
        /// </summary>
        public double FormatAmountTo2Double(double inputAmount)
        {
            if (inputAmount == 0)
            {
                return 0;
            }
            // For example, 3.14159 becomes 3.14. Values of 1000 or more carry group separators in
            // the text before it is parsed back.
            return Convert.ToDouble(inputAmount.ToString("n2"));
        }
    }
}
