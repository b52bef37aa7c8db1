using System.Collections;
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The persons of an order: students and teachers belong to a class, principals to the order.
	/// </summary>
	public class DBSegmentPerson : DBTable
	{
		public DBSegmentPerson(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Adds the students of the class parentId to persons.
		/// </summary>
		public void ReadPersons(long parentId, ArrayList persons)
		{
			ReadPersons(parentId, persons, SegmentPersonData.PersonTypes.HEAD);
		}

		/// <summary>
		/// Adds the persons of this type that belong to parentId (a class, or the order for
		/// principals) to persons, with their custom fields.
		/// </summary>
		public void ReadPersons(long parentId, ArrayList persons, SegmentPersonData.PersonTypes type)
		{
			ArrayList read = new ArrayList();
			ReadRows("SELECT ID, FirstName, LastName, ExternalID, Filename, Comment FROM Persons WHERE ParentID = ? AND PersonType = ? ORDER BY ID", r =>
			{
				SegmentPersonData person = new SegmentPersonData();
				person.ID = r.GetInt64(0);
				person.PersonType = type;
				person.FirstName = r.GetString(1);
				person.LastName = r.GetString(2);
				person.ExternalID = r.GetString(3);
				person.Filename = r.GetString(4);
				person.Comment = r.GetString(5);
				read.Add(person);
			}, parentId, (int)type);
			foreach (SegmentPersonData person in read)
			{
				ReadCustomValues(DBSegment.CustomDataCategory.PERSON_TABLE, person.ID, person.CustomData);
			}
			persons.AddRange(read);
		}
	}
}
