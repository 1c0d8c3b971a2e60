/*
 * Lists two operation kinds, numbered 0 and 1 in declaration order.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    public enum AliOperation
    {
        PublishQueryPrice,
        QueryPrice,
    }
}
