using System;
using System.Collections;
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The output sets (print sizes, width the larger side) and the papers each may be printed on.
	/// </summary>
	public class DBOutputSet : DBTable
	{
		const string SELECT_SET = "SELECT ID, Width, Height, OutputType, TemplateID, CmDisplay, InchDisplay, Ordering FROM OutputSets ";

		public DBOutputSet(IDbConnection handle) : base(handle) { }

		/// <summary>
		/// Adds all output sets, in their order, to sets.
		/// </summary>
		public void ReadOutputSets(ArrayList sets)
		{
			Read(SELECT_SET + "ORDER BY Ordering", sets);
		}

		/// <summary>
		/// The output sets of this size (to a hundredth) and type.
		/// </summary>
		public ArrayList FindOutputSet(double width, double height, OutputTypes type)
		{
			ArrayList sets = new ArrayList();
			Read(SELECT_SET + "WHERE ABS(Width - ?) < 0.005 AND ABS(Height - ?) < 0.005 AND OutputType = ? ORDER BY Ordering", sets, width, height, (int)type);
			return sets;
		}

		/// <summary>
		/// The highest ordering of the output sets; 0 when there are none.
		/// </summary>
		public long ReadOutputSetMaxOrdering()
		{
			return ReadID("SELECT MAX(Ordering) FROM OutputSets");
		}

		/// <summary>
		/// Adds the output set; sets and returns its ID.
		/// </summary>
		public long NewOutputSet(OutputSetData set)
		{
			return set.ID = Insert("INSERT INTO OutputSets (Width, Height, OutputType, TemplateID, CmDisplay, InchDisplay, Ordering) VALUES (?, ?, ?, ?, ?, ?, ?)",
				set.Width, set.Height, (int)set.OutputType, set.TemplateId, set.CmDisplay, set.InchDisplay, set.Ordering);
		}

		/// <summary>
		/// Sets on which papers the output set may be printed: papers holds a bool for each paper,
		/// in the papers' order. False when the output set does not exist.
		/// </summary>
		public bool UpdateOutputSetPapers(long outputSetId, ArrayList papers)
		{
			if (ReadID("SELECT COUNT(*) FROM OutputSets WHERE ID = ?", outputSetId) == 0)
			{
				return false;
			}
			Execute("DELETE FROM OutputSetPapers WHERE OutputSetID = ?", outputSetId);
			ArrayList paperIds = new ArrayList();
			ReadRows("SELECT ID FROM Papers ORDER BY ID", r => paperIds.Add(r.GetInt64(0)));
			for (int i = 0; i < papers.Count && i < paperIds.Count; i++)
			{
				Execute("INSERT INTO OutputSetPapers (OutputSetID, PaperID, Available) VALUES (?, ?, ?)", outputSetId, paperIds[i], (bool)papers[i] ? 1 : 0);
			}
			return true;
		}

		void Read(string sql, ArrayList sets, params object[] values)
		{
			ReadRows(sql, r =>
			{
				OutputSetData set = new OutputSetData();
				set.ID = r.GetInt64(0);
				set.Width = r.GetDouble(1);
				set.Height = r.GetDouble(2);
				set.OutputType = (OutputTypes)r.GetInt64(3);
				set.TemplateId = r.GetInt64(4);
				set.CmDisplay = r.GetString(5);
				set.InchDisplay = r.GetString(6);
				set.Ordering = r.GetInt64(7);
				sets.Add(set);
			}, values);
		}
	}
}
