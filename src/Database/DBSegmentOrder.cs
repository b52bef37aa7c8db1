using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// An order's segment data: its general name, segment and custom fields.
	/// </summary>
	public class DBSegmentOrder : DBTable
	{
		public DBSegmentOrder(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Fills the segment data of the order order.ID; false when there is no such order.
		/// </summary>
		public bool ReadSegmentOrder(SegmentOrderData order)
		{
			bool found = false;
			ReadRows("SELECT GeneralName, SegmentID FROM Orders WHERE ID = ?", r =>
			{
				order.GeneralName = r.GetString(0);
				order.SegmentType = r.GetInt64(1);
				found = true;
			}, order.ID);
			if (found)
			{
				ReadCustomValues(DBSegment.CustomDataCategory.ORDER_TABLE, order.ID, order.CustomData);
			}
			return found;
		}
	}
}
