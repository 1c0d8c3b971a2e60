// Stand-in for the host platform (not the platform itself): a bill view without a screen that
// loads a new bill of the form's type, or a stored bill by its primary key.
using Kingdee.BOS.App.Data;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.BOS.Web.Import
{
    public class ImportBillView : DynamicFormView, IBillViewService
    {
        public BillOpenParameter OpenParameter { get; private set; }

        public void Initialize(BillOpenParameter param, FormServiceProvider provider)
        {
            OpenParameter = param;
            LayoutInfo = param.FormMetaData.GetLayoutInfo();
        }

        public void LoadData()
        {
            BusinessInfo info = OpenParameter.FormMetaData.BusinessInfo;
            DynamicObject bill = OpenParameter.Status == OperationStatus.ADDNEW
                ? new DynamicObject(info.DynamicObjectType)
                : BillDataStore.Load(OpenParameter.FormId, OpenParameter.PkValue);
            Model = new DynamicFormModel(info, bill);
        }
    }
}
