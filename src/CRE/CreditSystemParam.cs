using System;
namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 授信系统参数.与授信相关的参数均由该类保存的
    /// </summary>
    public class CreditSystemParam
    {
        #region Properties



        /// <summary>
        /// 启用客户授信管理
        /// </summary>
        public bool StartCreditCtrl = false;

        /// <summary>
        /// 授信范围：组织
        /// </summary>
        public bool CtrlScopeOrg = true;

        /// <summary>
        /// 授信范围：个人
        /// </summary>
        public bool CtrlScopeArtificialPerson = false;

        /// <summary>
        /// 授信范围：分组
        /// </summary>
        public bool CtrlScopeGroup = false;
        /// <summary>
        /// 授信范围控制强度
        /// </summary>
        public string RangeCtlIntensity = "0";

        /// <summary>
        /// 授信对象：客户
        /// </summary>
        public bool CtrlObjectCustomer = true;

        /// <summary>
        /// 授信对象：客户分组
        /// </summary>
        public bool CtrlObjectGroupCustomer = false;

        /// <summary>
        /// 授信对象：业务员
        /// </summary>
        public bool CtrlObjectSaler = false;

        /// <summary>
        /// 授信对象：销售组
        /// </summary>
        public bool CtrlObjectSaleGroup = false;

        /// <summary>
        ///授信对象：销售部门
        /// </summary>
        public bool CtrlObjectSaleDept = false;

        /// <summary>
        /// 授信对象：销售组织
        /// </summary>
        public bool CtrlObjectSaleOrg = false;

        /// <summary>
        /// 授信对象：物料（客户物料）
        /// </summary>
        public bool CtrlObjectCustMaterial = false;

        /// <summary>
        /// 授信对象：物料分组（客户物料）
        /// </summary>
        public bool CtrlObjectCustMaterialGroup = false;

        /// <summary>
        ///授信对象控制强度
        /// </summary>
        public string ObjectCtlIntensity = "0";

        /// <summary>
        /// 启用授信额度管理
        /// </summary>
        public bool StartCreditAmountCtrl = false;

        /// <summary>
        /// 授信级别控制强度
        /// </summary>
        public string CtrlCreditLevelTip = "0";


        /// <summary>
        /// 客户欠款不能为负
        /// </summary>
        public bool ArWithoutNeg = false;

        /// <summary>
        /// 授信启用日期
        /// </summary>
        public DateTime CreditStartDate;

        /// <summary>
        /// 授信重置日期
        /// </summary>
        public DateTime CreditResetDate;

        /// <summary>
        /// 应收单反审核时校验授信
        /// </summary>
        public bool RecUnAuditChkCredit;

        /// <summary>
        /// 超授信依据
        /// </summary>
        public string OverSource;

        /// <summary>
        /// 业务终止是否计入授信汇总
        /// </summary>
        public bool IsCreditPBAndMCBusinessTermination;

        /// <summary>
        /// 反审核生成取消核销记录
        /// </summary>
        public bool GetInitialNotWriteOffARData;

        /// <summary>
        /// 客户期初应收认领时校验存档客户信息
        /// </summary>
        public bool RecNotCheckArchive;

        /// <summary>
        /// 红冲生成负向应收单自动关联核销（只有非冲销方式可设置）
        /// </summary>
        public bool ReleaseARReltionByHX;

        /// <summary>
        /// 只控制十保存的启用客户授信管理客户的资金占用；没选择显示为全部。
        /// </summary>
        public bool ShowNoCheck;

        #endregion
        #region ctor

        /// <summary>
        /// The constructor sets the same values as the field initializers. The customer-group
        /// object flag, the dates, OverSource and the other booleans keep their declared defaults
        /// or the type defaults.
        /// </summary>
        public CreditSystemParam()
        {
            // Credit control starts off, with organisation as the only scope.
            StartCreditCtrl = false;
            CtrlScopeOrg = true;
            CtrlScopeArtificialPerson = false;
            CtrlScopeGroup = false;
            // Intensity values are stored as text, and "0" is the default level for range, object
            // and credit level checks.
            RangeCtlIntensity = "0";

            // Customer is the only credit object enabled by default.
            CtrlObjectCustomer = true;
            CtrlObjectSaler = false;
            CtrlObjectSaleGroup = false;
            CtrlObjectSaleDept = false;
            CtrlObjectSaleOrg = false;
            CtrlObjectCustMaterial = false;
            CtrlObjectCustMaterialGroup = false;
            ObjectCtlIntensity = "0";

            // Amount control stays off until it is switched on explicitly.
            StartCreditAmountCtrl = false;
            CtrlCreditLevelTip = "0";
            ArWithoutNeg = false;
            ReleaseARReltionByHX = false;
        }

        #endregion
    }
}
