/*
 * Code tables for credit control, one static class per setting. The settings are amount type,
 * control intensity, scope, check point, system check rule, update result, log word and log level.
 * Most classes hold short string codes that must be compared as text. The system check rules are
 * long identifiers instead.
 */
using System;

namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 信控时点产生的金额类型
    /// </summary>
    public static class CreditBillBizType
    {
        /// <summary>
        /// These codes are letters, unlike the digit codes used by the other classes here.
        /// </summary>
        public const string AvailableReceive = "A";

        public const string RealReceive = "B";
    }

    /// <summary>
    /// 信用控制强度
    /// </summary>
    public static class CreditCtrlIntensity
    {
        /// <summary>
        /// Intensity codes are the strings "0" and "1", so compare them with string equality rather
        /// than as numbers.
        /// </summary>
        public const string Single = "0";
        public const string All = "1";
    }

    /// <summary>
    /// 信用控制范围
    /// </summary>
    public static class CreditCtrlScope
    {
        /// <summary>
        /// Scope codes start at "1"; no scope uses "0".
        /// </summary>
        public const string Group = "1";
        public const string LegalPerson = "2";
        public const string Organization = "3";
    }

    /// <summary>
    /// 信控系统校验规则
    /// </summary>
    public static class CreditSysCheckRule
    {
        /// <summary>
        /// Rule identifiers are long values rather than string codes, and the numbers are used
        /// exactly as given.
        /// </summary>
        public const long StandardRule = 10139;
        public const long GroupRule = 10147;
    }

    /// <summary>
    /// 信控时点
    /// </summary>
    public static class CreditUpdateCheckPoint
    {
        public const string Submit = "1";
        public const string Audit = "2";
        /// <summary>
        /// Other is declared last but uses "0", so code order does not follow declaration order.
        /// </summary>
        public const string Other = "0";
    }

    /// <summary>
    /// 信用占用、解占结果类型
    /// </summary>
    public static class CreditUpdateType
    {
        /// <summary>
        /// Result codes are digit strings; the log words for the same actions are kept in
        /// CreditUseTypeString.
        /// </summary>
        public const string Occupy = "0";
        public const string UnOccupy = "1";
        public const string Close = "2";
        public const string UnClose = "3";
    }

    /// <summary>
    /// 日志使用的类型字符串常量
    /// </summary>
    public static class CreditUseTypeString
    {
        /// <summary>
        /// Uppercase words written to logs; WriteOff, Change, Recal and Sum have no counterpart in
        /// CreditUpdateType.
        /// </summary>
        public const string Occupy = "OCCUPY";
        public const string UnOccupy = "UNOCCUPY";
        public const string Close = "CLOSE";
        public const string UnClose = "UNCLOSE";
        public const string WriteOff = "WRITEOFF";
        public const string Change = "CHANGE";
        public const string Recal = "RECAL";
        public const string Sum = "SUM";
    }

    /// <summary>
    /// 日志级别，是以具体单据发生针对单据的操作，保存日志
    /// </summary>
    public static class CtrlCreditLevel
    {
        /// <summary>
        /// Selects whether a log entry is tied to the source bill ("0") or the current bill ("1").
        /// </summary>
        public const string BySrcBill = "0";
        public const string ByCurrentBill = "1";
    }
}
