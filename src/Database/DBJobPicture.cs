using System.Collections;
using System.Data;

namespace TelbeLia.Database
{
	/// <summary>
	/// The pictures a job assigns to the photo elements of its page: keyed by the job's folder and
	/// the element's Order, each a file name in the job's Pictures folder.
	/// </summary>
	public class DBJobPicture : DBTable
	{
		public DBJobPicture(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// The job's pictures by element Order.
		/// </summary>
		public Hashtable ReadPictures(string jobFolder)
		{
			Hashtable pictures = new Hashtable();
			ReadRows("SELECT ElementOrder, Picture FROM JobPictures WHERE JobFolder = ?", r => pictures[(int)r.GetInt64(0)] = r.GetString(1), jobFolder);
			return pictures;
		}
	}
}
