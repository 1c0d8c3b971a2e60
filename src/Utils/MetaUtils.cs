/*
 * Returns the table name of the form's first link entity, or an empty string when the form has no
 * link set or no link entities.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.Utils
{
    public class MetaUtils
    {

        public static string GetLKTable(BusinessInfo info)
        {
            Form form = info.GetForm();
            if (ObjectUtils.IsNullOrEmpty(form.LinkSet) || form.LinkSet.LinkEntitys.Count == 0)
            {
                return "";
            }
            return form.LinkSet.LinkEntitys[0].TableName;
        }


    }


}
