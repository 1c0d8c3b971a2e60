using Kingdee.BOS;
using Kingdee.BOS.Log;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;


namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 动态计算信用指标接口，封装信用指标动态计算业务逻辑
    /// 在计算期间信控诊断，控制信控管理机制，
    /// 输入参数：用户编号，日期，信控状态，信用管理主数据id,单据行id
    /// 输出参数：额度指标
    /// </summary>
    public interface ICreditIndexCalculate
    {
        /// <summary>
        /// 根据信控额度动态计算的方式，获取动态计算的结果
        /// </summary>
        decimal GetCalResult(Context ctx, CalCreditIndexArgs args);
    }
}
