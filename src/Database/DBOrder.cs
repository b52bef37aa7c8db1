using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The lab's orders: number and folder of the persons' pictures.
	/// </summary>
	public class DBOrder : DBTable
	{
		public DBOrder(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// The ID of the order with this number; 0 when there is none.
		/// </summary>
		public long ReadOrderID(string orderNumber)
		{
			return ReadID("SELECT ID FROM Orders WHERE OrderNumber = ?", orderNumber);
		}

		/// <summary>
		/// Fills the order of order.ID; false when there is none.
		/// </summary>
		public bool ReadOrder(OrderData order)
		{
			bool found = false;
			ReadRows("SELECT OrderNumber, Folder FROM Orders WHERE ID = ?", r =>
			{
				order.OrderNumber = r.GetString(0);
				order.Folder = r.GetString(1);
				found = true;
			}, order.ID);
			return found;
		}
	}
}
