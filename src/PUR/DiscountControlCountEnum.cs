/*
 * Enums for discount calculation: by rate or by amount, based on quantity or on amount, and the
 * direction.
 */
namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 折扣方式
    /// </summary>
    public enum DiscountCountType
    {
        Rate,
        Amount
    }

    /// <summary>
    /// 折扣依据
    /// </summary>
    public enum DiscountBasis
    {
        Qty,
        Amount
    }

    public enum DiscountDirection
    {
        Forward,
        BackForward
    }
}
