using System;
using System.Collections;
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// What every reader and writer of a table has: the open connection and commands whose "?"
	/// marks take the given values, in order, as parameters.
	/// </summary>
	public abstract class DBTable
	{
		protected IDbConnection m_handle;

		protected DBTable(IDbConnection handle)
		{
			m_handle = handle;
		}

		/// <summary>
		/// A command of the SQL with one parameter for each value.
		/// </summary>
		protected IDbCommand Command(string sql, params object[] values)
		{
			IDbCommand command = m_handle.CreateCommand();
			command.CommandText = sql;
			foreach (object value in values)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.Value = value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// Runs the SQL; the number of rows it changed.
		/// </summary>
		protected int Execute(string sql, params object[] values)
		{
			using (IDbCommand command = Command(sql, values))
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The first column of the first row as a number; 0 when there is no row.
		/// </summary>
		protected long ReadID(string sql, params object[] values)
		{
			using (IDbCommand command = Command(sql, values))
			{
				object id = command.ExecuteScalar();
				return id == null || id is DBNull ? 0 : Convert.ToInt64(id);
			}
		}

		/// <summary>
		/// Runs the INSERT; the new row's ID.
		/// </summary>
		protected long Insert(string sql, params object[] values)
		{
			Execute(sql, values);
			return ReadID("SELECT last_insert_rowid()");
		}

		/// <summary>
		/// Runs the query and hands each row to read.
		/// </summary>
		protected void ReadRows(string sql, Action<IDataRecord> read, params object[] values)
		{
			using (IDbCommand command = Command(sql, values))
			using (IDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					read(reader);
				}
			}
		}

		/// <summary>
		/// Adds an item for each row of a query of ID and name.
		/// </summary>
		protected void ReadNameIDs(string sql, NameIDList items, params object[] values)
		{
			ReadRows(sql, r => items.Add(new NameIDData(r.GetInt64(0), r.GetString(1))), values);
		}

		/// <summary>
		/// Adds the custom fields' names and values of an order, class or person (owner) to data.
		/// </summary>
		protected void ReadCustomValues(DBSegment.CustomDataCategory category, long ownerId, CustomData data)
		{
			ReadRows("SELECT f.Name, v.Value FROM CustomValues v JOIN CustomFields f ON f.ID = v.FieldID WHERE f.Category = ? AND v.OwnerID = ? ORDER BY f.ID",
				r => data.AddItem(r.GetString(0), r.GetString(1)), (int)category, ownerId);
		}
	}
}
