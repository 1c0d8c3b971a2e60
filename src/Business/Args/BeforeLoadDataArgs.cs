/*
 * Two event-argument classes with the same shape. Each carries the extended data entity being
 * loaded, a Cancel flag that handlers set to stop further processing, and a message for the user.
 * The entity can be set only through the constructor. Cancel and MsgInfo are left for handlers to
 * fill in.
 */
using System;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Metadata.BusinessService;

namespace Kingdee.K3.SCM.Core.Business.Args
{
    /// <summary>
    /// 数据加载前事件参数
    /// </summary>
    public class BeforeLoadDataArgs : EventArgs
    {
        UpdateCreditBusinessServiceMeta UpdateSetting;

        /// <summary>
        /// The entity is fixed at construction because its setter is private.
        /// </summary>
        public BeforeLoadDataArgs(ExtendedDataEntity extDataEntity)
        {
            this.ExtDataEntity = extDataEntity;
        }


        /// <summary>
        /// 获取或设置扩展实体对象
        /// </summary>
        public ExtendedDataEntity ExtDataEntity
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取或设置是否取消后续操作
        /// </summary>
        public bool Cancel
        {
            // Defaults to false. Whoever raises the event decides what setting it stops.
            get;
            set;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string MsgInfo
        {
            // Defaults to null until a handler sets it.
            get;
            set;
        }

    }
    /// <summary>
    /// 数据加载前事件参数
    /// </summary>
    public class BeforeLoadEntryDataArgs : EventArgs
    {
        UpdateCreditBusinessServiceMeta UpdateSetting;

        /// <summary>
        /// The constructor mirrors BeforeLoadDataArgs. The entity is fixed once constructed and can
        /// be read only.
        /// </summary>
        public BeforeLoadEntryDataArgs(ExtendedDataEntity extDataEntity)
        {
            this.ExtDataEntity = extDataEntity;
        }


        /// <summary>
        /// 获取或设置扩展实体对象
        /// </summary>
        public ExtendedDataEntity ExtDataEntity
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取或设置是否取消后续操作
        /// </summary>
        public bool Cancel
        {
            get;
            set;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string MsgInfo
        {
            get;
            set;
        }

    }
}
