using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The special photo types (the first two are the class and the school composite).
	/// </summary>
	public class DBSpecialPhoto : DBTable
	{
		public DBSpecialPhoto(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Adds all special types to types.
		/// </summary>
		public void ReadSpecialTypes(NameIDList types)
		{
			ReadNameIDs("SELECT ID, Name FROM SpecialTypes ORDER BY ID", types);
		}

		/// <summary>
		/// The ID of the special type of this name; 0 when there is none.
		/// </summary>
		public long ReadSpecialTypeID(string name)
		{
			return ReadID("SELECT ID FROM SpecialTypes WHERE Name = ?", name);
		}

		/// <summary>
		/// Adds a special type; its ID.
		/// </summary>
		public long NewSpecialPhotoType(string name)
		{
			return Insert("INSERT INTO SpecialTypes (Name) VALUES (?)", name);
		}
	}
}
