/*
 * Carries the enterprise, user and organization ids that are sent with every request.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    public class RequestSystemParams
    {
        /// <summary>
        /// Values are stored as given, null included.
        /// </summary>
        public RequestSystemParams(string enterpriseid, string userid, string orgunitid)
        {
            this.enterpriseid = enterpriseid;
            this.userid = userid;
            this.orgunitid = orgunitid;
        }

        public string enterpriseid;
        public string userid;
        public string orgunitid;
    }
}
