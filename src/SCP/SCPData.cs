/*
 * Declares an empty class with no fields, properties or methods.
 */
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Core.SCP
{
    public class SCPData
    {
    }
}
