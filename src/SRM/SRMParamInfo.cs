/*
 * Serializable settings hold two URLs, an update-mode string and a list of login entries keyed by
 * organization. An argument object records the outcome of one synchronisation for an organization
 * and date, together with result rows. Both list properties have no setter and are created on
 * demand, so callers fill them through the getter rather than assigning.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.SRM
{
    [Serializable]
    public class SRMParamInfo
    {
        private List<SRMUserInfo> _userInfoList;

        public string SRMSIUrl { get; set; }

        public string SRMUrl { get; set; }

        public string DataUpdateMode { get; set; }

        public List<SRMUserInfo> UserInfoList
        {
            get
            {
                // The list is created on first read, so the property never returns null and
                // repeated reads return the same instance.
                if (_userInfoList== null)
                {
                    _userInfoList = new List<SRMUserInfo>();
                }

                return _userInfoList;
            }
        }
    }

    [Serializable]
    public class SRMUserInfo
    {
        public string Token { get; set; }

        public long OrgId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public class SyncSuccessArgs
    {
        private List<Dictionary<string, object>> _resultarray;

        public DateTime SyncDate { get; set; }

        public long SyncOrgId { get; set; }

        public bool IsSuccess { get; set; }

        public List<Dictionary<string,object>> ResultArray
        {
            get
            {
                // A stored list that ObjectUtils.IsNullOrEmpty flags is swapped for a new one
                // before it is returned.
                if (ObjectUtils.IsNullOrEmpty(_resultarray))
                {
                    _resultarray = new List<Dictionary<string, object>>();
                }

                return _resultarray;
            }
        }

        public SyncSuccessArgs(long orgId, DateTime syncdate, List<Dictionary<string, object>> array)
        {
            // IsSuccess is not set here and starts as false. The array reference is stored as
            // given, not copied.
            SyncOrgId = orgId;
            SyncDate = syncdate;
            _resultarray = array;
        }
    }
}
