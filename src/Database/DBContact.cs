using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The lab's contacts; one of them is the photo lab itself.
	/// </summary>
	public class DBContact : DBTable
	{
		public DBContact(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Fills lab from the photo lab's contact; false when there is none.
		/// </summary>
		public bool ReadPhotoLab(PhotoLabData lab)
		{
			bool found = false;
			ReadRows("SELECT ID, Company, Email, Phone, FTPServer FROM Contacts WHERE IsPhotoLab = 1 ORDER BY ID LIMIT 1", r =>
			{
				lab.ID = r.GetInt64(0);
				lab.Company = r.GetString(1);
				lab.Email = r.GetString(2);
				lab.Phone = r.GetString(3);
				lab.FTPServer = r.GetString(4);
				found = true;
			});
			return found;
		}
	}
}
