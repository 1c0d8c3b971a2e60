/*
 * Holds one category-name constant and an attribute, allowed only on properties, whose order
 * number is fixed at construction by its private setter.
 */
using System;

namespace Kingdee.K3.SCM.Core
{
    /// <summary>
    /// 属性分类名称
    /// </summary>
    public static class AttrConst
    {
        public const string AttrBasic = "基本信息";
    }

    /// <summary>
    /// 属性在属性表中的显示顺序
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        public PropertyOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; private set; }
    }
}
