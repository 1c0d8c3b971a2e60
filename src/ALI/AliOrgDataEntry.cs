/*
 * Holds one organization's row for upload to the 1688 platform, together with its integration
 * settings and its upload result. CanImport is derived from two flags and is true only for an
 * organization whose user has export permission and that has not been uploaded yet.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    public class AliOrgDataEntry
    {
        // 第三方平台账套id
        public string PlatformOrgId;

        // 组织内码
        public long Id;

        // 组织名称
        public string Name;

        // 组织编码
        public string Number;

        // 是否上传
        public bool HasImport;

        // 是否勾选
        public bool IsSelect;

        // 组织导出权限
        public bool HasImportPermission;

        public AliIntegrationSystemParams SystemParams;

        // 上传组织结果
        public ImportOrgResult Result;

        // 是否可上传
        public bool CanImport
        {
            get
            {
                return HasImportPermission && !HasImport;
            }
        }
    }
}
