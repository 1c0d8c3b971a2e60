namespace Kingdee.K3.Core.SCM
{
    /// <summary>
    /// 配额需求数据
    /// </summary>
    public class PurQuotaReqDataInfo
    {
    }

    /// <summary>
    /// 配额自定义映射字段
    /// </summary>
    public class QuotaCustomFields
    {
    }
}
