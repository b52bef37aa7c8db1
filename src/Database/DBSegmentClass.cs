using System.Collections;
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The classes of an order, each with its pictures' subfolder and custom fields.
	/// </summary>
	public class DBSegmentClass : DBTable
	{
		public DBSegmentClass(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Adds the order's classes, by name, to classes.
		/// </summary>
		public void ReadClasses(long orderId, ArrayList classes)
		{
			classes.AddRange(Read("OrderID = ? ORDER BY Name", orderId));
		}

		/// <summary>
		/// The ID of the order's class of this name; 0 when there is none.
		/// </summary>
		public long ReadClassId(long orderId, string className)
		{
			return ReadID("SELECT ID FROM Classes WHERE OrderID = ? AND Name = ?", orderId, className);
		}

		/// <summary>
		/// Fills the class of segmentClass.ID; false when there is none.
		/// </summary>
		public bool ReadClass(SegmentClassData segmentClass)
		{
			ArrayList read = Read("ID = ?", segmentClass.ID);
			if (read.Count == 0)
			{
				return false;
			}
			SegmentClassData found = (SegmentClassData)read[0];
			segmentClass.Name = found.Name;
			segmentClass.SubFolder = found.SubFolder;
			segmentClass.CustomData.AddRange(found.CustomData);
			return true;
		}

		/// <summary>
		/// The classes the condition selects, with their custom fields.
		/// </summary>
		ArrayList Read(string condition, object value)
		{
			ArrayList classes = new ArrayList();
			ReadRows("SELECT ID, Name, SubFolder FROM Classes WHERE " + condition, r =>
			{
				SegmentClassData segmentClass = new SegmentClassData();
				segmentClass.ID = r.GetInt64(0);
				segmentClass.Name = r.GetString(1);
				segmentClass.SubFolder = r.GetString(2);
				classes.Add(segmentClass);
			}, value);
			foreach (SegmentClassData segmentClass in classes)
			{
				ReadCustomValues(DBSegment.CustomDataCategory.CLASS_TABLE, segmentClass.ID, segmentClass.CustomData);
			}
			return classes;
		}
	}
}
