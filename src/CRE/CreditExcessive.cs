namespace Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update
{
    /// <summary>
    /// 信用超标记录
    /// </summary>
    public class CreditExcessive
    {
    }
}
