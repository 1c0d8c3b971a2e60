using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 一个单据信用判断所需要的全部基本属性，后续后根据需求的变化可增进内部结构
    /// </summary>
    public class BillCreditItem
    {
        /// <summary>
        /// 生成信用所需要的组织
        /// </summary>
        public long OrgId
        {
            // The organisation used for the credit check can differ from ParentOrgId, the
            // organisation the bill is counted under.
            get;
            set;
        }

        /// <summary>
        /// 单据的主体统计组织
        /// </summary>
        public long ParentOrgId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的直接客户信息
        /// </summary>
        public long BillCustMasterId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据客户对应的统计客户
        /// </summary>
        public long CustId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据直接客户对应的集团客户
        /// </summary>
        public long GroupCustId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的部门内码
        /// </summary>
        public long DeptId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的销售员
        /// </summary>
        public long SalerId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的销售组
        /// </summary>
        public long SaleGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的业务类型
        /// </summary>
        public string BillTypeId
        {
            get;
            set;
        }

        /// <summary>
        /// 单据的FormId
        /// </summary>
        public string BillFormId
        {
            get;
            set;
        }

        /// <summary>
        /// 生效的日期
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        }

        /// <summary>
        /// 物料信息
        /// </summary>
        public List<CreditMaterialInfo> LstMaterialInfo
        {
            // Not set by default; it is null until assigned.
            get;
            set;
        }
    }
}
