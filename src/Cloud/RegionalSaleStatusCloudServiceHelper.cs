/*
 * Value structs that return counts of pending items for the sales and purchase operating-status
 * reports; every field is zero in a default struct.
 */
namespace Kingdee.K3.SCM.Core.Cloud
{
    /// <summary>
    /// 销售经营情况报表待办事项统计返回数据
    /// </summary>
    public struct Sal_WaitingDoData
    {
        public int CountOrder;

        public int CountSend;

        public int CountReturn;

        public int CountReceive;
    }

    /// <summary>
    /// 采购经营情况报表待办事项统计返回数据
    /// </summary>
    public struct Pur_WaitingDoData
    {
        public int CountOrder;

        public int CountReceive;

        public int CountReturn;

        public int CountPay;
    }
}
