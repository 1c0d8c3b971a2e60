/*
 * Covers the utility helpers: password text round trips, list-per-key appends, version numbers,
 * millisecond timestamps, joining validation errors, and elapsed-time logging read back from a
 * redirected standard error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Validation;
using Kingdee.K3.SCM.Core.PUR;
using Kingdee.K3.SCM.Core.Utils;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void PwdUtils_DecryptGivesEncryptedTextBack()
        {
            // The cipher differs from the text, and decrypting it gives the text back, non-ASCII
            // included. A blank maps to itself, and decrypting null gives null.
            string cipher = PwdUtils.EncryptText("Secret#2026");

            Assert.NotEqual("Secret#2026", cipher);
            Assert.Equal("Secret#2026", PwdUtils.DecryptText(cipher));
            Assert.Equal("Müller-Straße", PwdUtils.DecryptText(PwdUtils.EncryptText("Müller-Straße")));
            Assert.Equal("\u4B00E\u4140", PwdUtils.EncryptText("A"));
            Assert.Equal(" ", PwdUtils.EncryptText(" "));
            Assert.Null(PwdUtils.DecryptText(null));
        }

        [Fact]
        public void AddDictinaryListItem_AppendsUnderKey()
        {
            Dictionary<string, List<int>> lists = new Dictionary<string, List<int>>();

            // The first add for a key creates its list; later adds append to it.
            lists.AddDictinaryListItem("a", 1);
            lists.AddDictinaryListItem("a", 2);
            lists.AddDictinaryListItem("b", 3);

            Assert.Equal(new[] { 1, 2 }, lists["a"]);
            Assert.Equal(new[] { 3 }, lists["b"]);
        }

        [Fact]
        public void AddVersionNo_BlankStartsAtOneElseIncrements()
        {
            // A blank value starts at "001", and other values are incremented and left-padded:
            // width 4 with '#' turns "11" into "##12".
            Assert.Equal("001", DataUtils.AddVersionNo(" "));
            Assert.Equal("008", DataUtils.AddVersionNo("007"));
            Assert.Equal("##12", DataUtils.AddVersionNo("11", 4, '#'));
        }

        [Fact]
        public void GetTimeStamp_MillisecondsSinceEpoch()
        {
            long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            long stamp = long.Parse(DataUtils.GetTimeStamp());

            // One millisecond of slack is allowed on each side of the bracket.
            Assert.InRange(stamp, before - 1, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 1);
        }

        [Fact]
        public void ValidationErrors_NoneOneAndSeveral()
        {
            OperationResult result = new OperationResult();
            // Format joins the messages with newlines and adds none after the last one, while
            // Convert adds one after every message. No errors, or a null result, gives "".
            Assert.Equal("", DataUtils.FormatValidationErrors(result));
            Assert.Equal("", DataUtils.ConvertValidationErrors(null));

            result.ValidationErrors.Add(new ValidationErrorInfo { Message = "first" });
            Assert.Equal("first", DataUtils.FormatValidationErrors(result));
            Assert.Equal("first" + Environment.NewLine, DataUtils.ConvertValidationErrors(result));

            result.ValidationErrors.Add(new ValidationErrorInfo { Message = "second" });
            Assert.Equal("first" + Environment.NewLine + "second", DataUtils.FormatValidationErrors(result));
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, DataUtils.ConvertValidationErrors(result));
        }

        [Fact]
        public void LogExpendTime_FirstCallZeroThenMeasuredFromIt()
        {
            StringWriter log = new StringWriter();
            TextWriter error = Console.Error;
            // Standard error is redirected to capture the log lines, and the finally block puts
            // the old writer back.
            Console.SetError(log);
            try
            {
                PurLogUtil util = new PurLogUtil();
                Context ctx = new Context { UserName = "tester" };
                // The first call for key "k" logs 0. The second logs the seconds since the first,
                // which must be at least 0.1 after the 120 ms sleep; the upper bound of 5 allows
                // for a slow machine.
                util.LogExpendTime(ctx, "k", "expand-test");
                Thread.Sleep(120);
                util.LogExpendTime(ctx, "k", "expand-test");
            }
            finally
            {
                Console.SetError(error);
            }

            // The number after the last colon of each matching line is parsed with the current
            // culture.
            double[] seconds = log.ToString().Split('\n').Where(l => l.Contains("tester - expand-test : "))
                .Select(l => double.Parse(l.Substring(l.LastIndexOf(':') + 1).Trim(), System.Globalization.CultureInfo.CurrentCulture)).ToArray();
            Assert.Equal(2, seconds.Length);
            Assert.Equal(0, seconds[0]);
            Assert.InRange(seconds[1], 0.1, 5);
        }
    }
}
