using System;
using System.Collections.Generic;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 下推参数实体
    /// </summary>
    public class PurPushGYBill
    {
        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillFormId;

        /// <summary>
        /// 下推参数实体
        /// </summary>
        public List<PurPushGYBillEntity> PurPushGYBillEntitys = new List<PurPushGYBillEntity>();

    }
    /// <summary>
    /// 下推参数分录
    /// </summary>
    public class PurPushGYBillEntity
    {
        /// <summary>
        /// 源单序列号
        /// </summary>
        public int FBillSeq;

        /// <summary>
        /// 码单据号
        /// </summary>
        public string FBillNo = string.Empty;

        /// <summary>
        /// 外销订单号
        /// </summary>
        public string FGYfrompnorder = string.Empty;

        /// <summary>
        /// 外部仓库编码
        /// </summary>
        public string FGYwarehousecode = string.Empty;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string FSupplierNumber = string.Empty;

        /// <summary>
        /// 供应商
        /// </summary>
        public string FSupplierName = string.Empty;

        /// <summary>
        /// 入库备注，表头备注
        /// </summary>
        public string FHeadNote = string.Empty;

        /// <summary>
        /// 物料的编码，可直接为长编码
        /// </summary>
        public string FMaterialNumber = string.Empty;

        /// <summary>
        /// 外部物料的编码
        /// </summary>
        public string FGYskucode = string.Empty;

        /// <summary>
        /// 外部物料的名称
        /// </summary>
        public string FGYskuname = string.Empty;

        /// <summary>
        /// 批号，批号超长时存入附加值
        /// </summary>
        public string FLot = string.Empty;

        /// <summary>
        /// 序列号
        /// </summary>
        public string FSerials = string.Empty;

        /// <summary>
        /// 行备注
        /// </summary>
        public string FEntryNote = string.Empty;

        /// <summary>
        /// 订单辅助属性拼接，用于反查
        /// </summary>
        public string FAuxValueJoinStr = string.Empty;

        /// <summary>
        /// 计价单位
        /// </summary>
        public long FUnitID;

        /// <summary>
        /// 入库数量
        /// </summary>
        public decimal FQty;

        /// <summary>
        /// 入库单价
        /// </summary>
        public decimal FPrice;

        /// <summary>
        /// 入库总额
        /// </summary>
        public decimal FAmount;

        /// <summary>
        /// 预计日期
        /// </summary>
        public DateTime FExpectDate;

        /// <summary>
        /// 物料内码
        /// </summary>
        public long FMaterialId;

        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime FProduceDate;

        /// <summary>
        /// 过期日期
        /// </summary>
        public DateTime FExpiryDate;

        /// <summary>
        /// 订单行内码
        /// </summary>
        public long FEntryId;
    }

}
