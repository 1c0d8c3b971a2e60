using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
	/// <summary>
	/// 快速询价结果
	/// </summary>
	public class FastPriceResult
	{
		/// <summary>
		/// 价目表ID
		/// </summary>
		public long PriceListId { get; set; }
		/// <summary>
		/// 物料ID
		/// </summary>
		public long MaterialId { get; set; }
		/// <summary>
		/// 计价单位ID
		/// </summary>
		public long UnitId { get; set; }
		/// <summary>
		/// 单价
		/// </summary>
		public decimal Price { get; set; }

		/// <summary>
		/// Held next to Price; this class does not link the two values.
		/// </summary>
		public decimal DownPrice { get; set; }
	}
}
