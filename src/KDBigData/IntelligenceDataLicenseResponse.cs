using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.KDBigData
{
    /// <summary>
    /// 获取智能数据产品许可请求http返回结果
    /// </summary>
    public class IntelligenceDataLicenseResponse
    {
        /// <summary>
        /// 错误编码，目前支持21001-21007/20000/30000/30001，生产环境对外发布时建议屏蔽服务内部错误码，对外只显示这几个错误码，可参见附录二错误码
        /// </summary>
        public int errcode { get; set; }

        /// <summary>
        /// 错误描述，目前支持英文，后面会支持英文和中文双描述，由调用方自己选，可选字段，不返回
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 错误描述-中文，由业务层处理时需附加此字段，可选字段，不返回
        /// </summary>
        public string descriptionCn { get; set; }

        /// <summary>
        /// 许可数组
        /// </summary>
        public List<IntelligenceDataLicenseResponsetInnerData> data { get; set; }

        /// <summary>
        /// data starts as an empty list, so callers can loop over it without a null check.
        /// </summary>
        public IntelligenceDataLicenseResponse()
        {
            data = new List<IntelligenceDataLicenseResponsetInnerData>();
        }
    }

    /// <summary>
    /// 许可数组
    /// </summary>
    public class IntelligenceDataLicenseResponsetInnerData
    {
        /// <summary>
        /// trialExpireDate and expireDate are strings in this yyyy-MM-dd format, so parse them with
        /// it, for example "2030-01-31".
        /// </summary>
        public const string DateFormat = @"yyyy-MM-dd";

        /// <summary>
        /// Appid
        /// </summary>
        public string appId { get; set; }

        /// <summary>
        /// 试用状态 1是试用 0非试用
        /// </summary>
        public int trialStatus { get; set; }

        /// <summary>
        /// 试用过期日期
        /// </summary>
        public string trialExpireDate { get; set; }

        /// <summary>
        /// 剩余试用天数
        /// </summary>
        public int trialRemainingDays { get; set; }

        /// <summary>
        /// 正式试用状态 1有购买 0无购买
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 是否过期 false/true
        /// </summary>
        public bool isbought { get; set; }

        /// <summary>
        /// 剩余正式使用天数
        /// </summary>
        public int remainingLicenseDays { get; set; }

        /// <summary>
        /// 有效截至日期
        /// </summary>
        public string expireDate { get; set; }
    }
}
