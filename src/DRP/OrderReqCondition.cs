using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.DRP
{
    /// <summary>
    /// 渠道需求申请单动态要货条件
    /// </summary>
    [Serializable]
    public class OrderReqCondition
    {
        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 渠道组织ID
        /// </summary>
        public long ChannelOrgId { get; set; }

        /// <summary>
        /// 渠道部门ID
        /// </summary>
        public long ChannelDeptId { get; set; }

        /// <summary>
        /// 客户组织编码
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 来源单据类型
        /// </summary>
        public string SrcBillType { get; set; }
        /// <summary>
        /// 物料开始编码
        /// </summary>
        public long MaterialIdFrom { get; set; }
        /// <summary>
        /// 物料主键
        /// </summary>
        public long MasterId { get; set; }
        /// <summary>
        /// 物料结束编码ID
        /// </summary>
        public long MaterialIdTo { get; set; }
        /// <summary>
        /// 物料开始编码
        /// </summary>
        public string MaterialNumberFrom { get; set; }
        /// <summary>
        /// 物料结束编码
        /// </summary>
        public string MaterialNumberTo { get; set; }
        /// <summary>
        /// 交货日期从
        /// </summary>
        public DateTime DeliveryDateFrom { get; set; }
        /// <summary>
        /// 交货日期至
        /// </summary>
        public DateTime DeliveryDateTo { get; set; }
        /// <summary>
        /// 申请日期从
        /// </summary>
        public DateTime ReqDateFrom { get; set; }
        /// <summary>
        /// 申请日期至
        /// </summary>
        public DateTime ReqDateTo { get; set; }
        /// <summary>
        /// 辅助属性
        /// </summary>
        public long AuxPropId { get; set; }
        /// <summary>
        /// 单位id
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// 计划订单的Id
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// This holds a single long even though the name is plural.
        /// </summary>
        public long MaterialIds { get; set; }

        /// <summary>
        /// 物料行Id List
        /// </summary>
        public List<OrderReqCondition> MaterialList { get; set; }

        /// <summary>
        /// These are the allowed values for ReqType. ReqType defaults to 0, which means RENEED
        /// (request by need) when it is not set.
        /// </summary>
        public static class ReqTypeId
        {
            /// <summary>
            /// 按需申请的Id
            /// </summary>
            public const int RENEED = 0;
            /// <summary>
            /// 补货申请的Id
            /// </summary>
            public const int REORDER = 1;
            /// <summary>
            /// 手工新增的Id
            /// </summary>
            public const int HANDER = 2;
        }

        //需求申请单类型
        public int ReqType { get; set; }

        /// <summary>
        /// The log identifier is a string and has no format checked here.
        /// </summary>
        public string LogId { get; set; }

        /// <summary>
        /// 发货渠道
        /// </summary>
        public long SupplyChannelId { get; set; }
    }
}
