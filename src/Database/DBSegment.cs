using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The lab's segments (ID = segment type), their sub-segments and the custom fields each
	/// segment adds to orders, classes and persons.
	/// </summary>
	public class DBSegment : DBTable
	{
		/// <summary>
		/// Which table a custom field belongs to.
		/// </summary>
		public enum CustomDataCategory { ORDER_TABLE, CLASS_TABLE, PERSON_TABLE }

		public DBSegment(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Adds the segment's custom fields of the category to items.
		/// </summary>
		public void ReadCustomData(long segmentType, CustomDataCategory category, NameIDList items)
		{
			ReadNameIDs("SELECT ID, Name FROM CustomFields WHERE SegmentID = ? AND Category = ? ORDER BY ID", items, segmentType, (int)category);
		}

		/// <summary>
		/// Adds all segments to segments.
		/// </summary>
		public void ReadSegments(NameIDList segments)
		{
			ReadNameIDs("SELECT ID, Name FROM Segments ORDER BY ID", segments);
		}

		/// <summary>
		/// Adds the segment's sub-segments, by name, to subSegments.
		/// </summary>
		public void ReadSubSegments(long segmentId, NameIDList subSegments)
		{
			ReadNameIDs("SELECT ID, Name FROM SubSegments WHERE SegmentID = ? ORDER BY Name", subSegments, segmentId);
		}

		/// <summary>
		/// The ID of the sub-segment of this name; 0 when there is none.
		/// </summary>
		public long ReadSubSegmentId(string name)
		{
			return ReadID("SELECT ID FROM SubSegments WHERE Name = ?", name);
		}

		/// <summary>
		/// Adds a sub-segment to the segment; its ID.
		/// </summary>
		public long NewSubSegment(long segmentId, string name)
		{
			return Insert("INSERT INTO SubSegments (SegmentID, Name) VALUES (?, ?)", segmentId, name);
		}
	}
}
