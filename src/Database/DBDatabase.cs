using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TelbeLia.Utilities.Win32Api;

namespace TelbeLia.Database
{
	/// <summary>
	/// The lab's database: the file that Database.cfg beside the program names, made from
	/// Database.sql (schema and seed) when it does not exist yet.
	/// </summary>
	public class DBDatabase
	{
		public const string SETTINGS_FILE = "Database.cfg";
		public const string SCHEMA_FILE = "Database.sql";

		SqliteConnection m_connection;

		/// <summary>
		/// The open connection the readers and writers take.
		/// </summary>
		public IDbConnection Handle
		{
			get { return m_connection; }
		}

		/// <summary>
		/// Opens the database, making it first where its file is missing; false when it can't be
		/// opened or made (a half-made file is deleted).
		/// </summary>
		public bool Open()
		{
			StringBuilder file = new StringBuilder(260);
			Win32Api.GetPrivateProfileString("Database", "File", string.Empty, file, file.Capacity, Path.Combine(Application.StartupPath, SETTINGS_FILE));
			if (file.Length == 0)
			{
				return false;
			}
			string path = Path.Combine(Application.StartupPath, file.ToString());
			bool create = !File.Exists(path);
			try
			{
				m_connection = new SqliteConnection("Data Source=" + path);
				m_connection.Open();
				if (create)
				{
					Create();
				}
				return true;
			}
			catch (Exception e) when (e is SqliteException || e is IOException)
			{
				Close();
				if (create)
				{
					File.Delete(path);
				}
				return false;
			}
		}

		/// <summary>
		/// Runs Database.sql, one statement per ';', in one transaction.
		/// </summary>
		void Create()
		{
			string sql = File.ReadAllText(Path.Combine(Application.StartupPath, SCHEMA_FILE));
			using (IDbTransaction transaction = m_connection.BeginTransaction())
			{
				foreach (string statement in sql.Split(';'))
				{
					if (statement.Trim().Length > 0)
					{
						using (IDbCommand command = m_connection.CreateCommand())
						{
							command.CommandText = statement;
							command.ExecuteNonQuery();
						}
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Closes the connection, if open.
		/// </summary>
		public void Close()
		{
			if (m_connection != null)
			{
				m_connection.Dispose();
				m_connection = null;
			}
		}
	}
}
