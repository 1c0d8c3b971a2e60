using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using System;

namespace Kingdee.K3.SCM.Core.Business
{
    /// <summary>
    /// 任务信息
    /// </summary>
    [Serializable]
    public class TaskItemInfo
    {
        public TaskItemInfo()
        {
            // Each new task gets a fresh GUID id, a one-second progress query interval and an
            // empty parameter array, so Parameters is never null by default.
            this.TaskId = Guid.NewGuid().ToString();
            this.ProgressQueryInterval = 1;
            this.Parameters = new object[] { };
        }


        /// <summary>
        /// 业务回调处理
        /// </summary>
        public Action<object[]> BizActionCallback { get; set; }


        /// <summary>
        /// 任务执行对象的内部Id
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 任务名称(一次任务会话中标识唯一)
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// 进度查询间隔(秒)
        /// </summary>
        public int ProgressQueryInterval { get; set; }

        /// <summary>
        /// 进度描述
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 任务执行方法类的完整路径
        /// </summary>
        public string ClassName { get; set; }


        /// <summary>
        /// 调用方法名称
        /// </summary>
        public string MethodName { get; set; }


        /// <summary>
        /// 调用参数
        /// </summary>
        public object[] Parameters { get; set; }
    }



    #region 任务进程信息
    /// <summary>
    /// 任务处理的进程信息
    /// </summary>
    [Serializable]
    public class TaskProcItem
    {

        /// <summary>
        /// 构造方法
        /// </summary>
        public TaskProcItem()
        {
            // Result starts as an empty operation result so handlers can add to it without a null
            // check.
            this.Result = new OperationResult();
        }
        /// <summary>
        /// 任务进度(0-100之间)
        /// </summary>
        public int ProgressValue { get; set; }

        /// <summary>
        /// 任务消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 任务结果
        /// </summary>
        public IOperationResult Result { get; set; }

    }
    #endregion
}
