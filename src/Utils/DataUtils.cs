/*
 * Stateless static helpers. They group values into per-key lists, produce a millisecond timestamp
 * from the Unix epoch, increment a zero-padded version number, and flatten an operation result's
 * validation errors into one string in two formats. They share no state and can be called in any
 * order.
 */
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Validation;
using System;
using System.Collections.Generic;
using System.Text;

namespace Kingdee.K3.SCM.Core.Utils
{
    public static class DataUtils
    {
        /// <summary>
        /// 添加字典List
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="dicList"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddDictinaryListItem<K, V>(
            this Dictionary<K, List<V>> dicList, K key, V value)
        {
            // The list for a key is created on first use. Duplicate values are kept, and insertion
            // order is preserved within each key.
            if (dicList.ContainsKey(key))
            {
                dicList[key].Add(value);
            }
            else
            {
                dicList[key] = new List<V>();
                dicList[key].Add(value);
            }
        }

        /// <summary>
        /// 取当前毫秒时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // 取当前毫秒时间戳
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }
        /// <summary>
        /// 版本号迭代
        /// </summary>
        /// <param name="oldVersion"></param>
        /// <returns></returns>
        public static string AddVersionNo(string oldVersion, int length = 3, char repChar = '0')
        {
            var newVersion = "1";
            // Blank input starts at 1, giving "001" with the defaults.
            if (string.IsNullOrWhiteSpace(oldVersion))
            {
                return newVersion.PadLeft(length, repChar);
            }
            // Otherwise the text is parsed and incremented: "007" becomes 8, then "008". PadLeft
            // never truncates, so "999" gives "1000". Non-numeric input makes Convert.ToInt32
            // throw FormatException.
            return (Convert.ToInt32(oldVersion) + 1).ToString().PadLeft(length, repChar);
        }
        /// <summary>
        /// 格式化校验失败的信息
        /// </summary>
        /// <param name="opRst"></param>
        /// <returns></returns>
        public static string FormatValidationErrors(IOperationResult opRst)
        {
            string message = string.Empty;
            if (opRst != null && opRst.ValidationErrors != null && opRst.ValidationErrors.Count > 0)
            {
                // A newline goes between messages and none after the last, so "a" and "b" give
                // "a", newline, "b". A null result or empty error list gives an empty string.
                bool isFirst = true;
                foreach (ValidationErrorInfo validationError in opRst.ValidationErrors)
                {
                    if (isFirst)
                    {
                        message += validationError.Message;
                        isFirst = false;
                    }
                    else
                    {
                        message += Environment.NewLine + validationError.Message;
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// 校验失败提示
        /// </summary>
        /// <param name="rst"></param>
        /// <returns></returns>
        public static string ConvertValidationErrors(IOperationResult rst)
        {
            if (rst != null && rst.ValidationErrors != null && rst.ValidationErrors.Count > 0)
            {
                var sb = new StringBuilder();
                foreach (var validationError in rst.ValidationErrors)
                {
                    // AppendLine adds a newline after every message, including the last, which is
                    // the difference from FormatValidationErrors.
                    sb.AppendLine(validationError.Message);
                }
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
