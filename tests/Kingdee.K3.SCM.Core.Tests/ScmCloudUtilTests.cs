/*
 * Checks the cloud util's amount and date formatting under en-US culture, and that the top-three
 * map keeps the first value given for a key.
 */
using System;
using System.Globalization;
using Kingdee.K3.SCM.Core.Cloud;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class ScmCloudUtilTests
    {
        [Fact]
        public void AmountFormats_TwoPlacesAndZeroAsZero()
        {
            // A fixed culture makes the group and decimal separators predictable.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            ScmCloudUtil util = new ScmCloudUtil();

            Assert.Equal("1,234,567.89", util.FormatAmount(1234567.891m));
            // The W forms divide by 10,000 and round to two places: 1234567 gives 123.4567, which
            // rounds to 123.46. Zero gives "0" rather than "0.00".
            Assert.Equal("123.46", util.FormatAmountToW(1234567m));
            Assert.Equal(123.46, util.FormatAmountToWDouble(1234567));
            Assert.Equal(1234.57, util.FormatAmountTo2Double(1234.567));
            Assert.Equal("0", util.FormatAmount(0));
            Assert.Equal("0", util.FormatAmountToW(0));
            Assert.Equal(0, util.FormatAmountToWDouble(0));
            Assert.Equal(0, util.FormatAmountTo2Double(0));
            Assert.Equal(new DateTime(2026, 1, 1), util.GetFirstDayInYear(new DateTime(2026, 12, 14, 8, 30, 0)));
        }

        [Fact]
        public void AddTop3Data_KeepsFirstValueOfKey()
        {
            BusinessAnalysisData data = new BusinessAnalysisData();

            data.AddTop3Data("A", 1m);
            // The second value for "A" is ignored, so the map holds two keys.
            data.AddTop3Data("A", 2m);
            data.AddTop3Data("B", 3m);

            Assert.Equal(1m, data.AmountTop3["A"]);
            Assert.Equal(2, data.AmountTop3.Count);
        }
    }
}
