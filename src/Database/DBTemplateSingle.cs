using System.Collections;
using System.Data;
using TelbeLia.Objects;

namespace TelbeLia.Database
{
	/// <summary>
	/// The registered templates of one type.
	/// </summary>
	public class DBTemplateSingle : DBTable
	{
		TemplateSingleTypes m_type;

		public DBTemplateSingle(IDbConnection handle, TemplateSingleTypes type) : base(handle)
		{
			m_type = type;
		}

		/// <summary>
		/// Adds the templates of the type, by name, to templates.
		/// </summary>
		public void ReadTemplates(ArrayList templates)
		{
			ReadRows("SELECT ID, Name, Width, Height, SegmentID, SubSegmentID, SpecialType FROM Templates WHERE TemplateType = ? ORDER BY Name", r =>
			{
				TemplateSingleData template = new TemplateSingleData();
				template.ID = r.GetInt64(0);
				template.TemplateType = m_type;
				template.Name = r.GetString(1);
				template.Width = r.GetDouble(2);
				template.Height = r.GetDouble(3);
				template.SegmentID = r.GetInt64(4);
				template.SubSegmentID = r.GetInt64(5);
				template.SpecialType = r.GetInt64(6);
				templates.Add(template);
			}, (int)m_type);
		}

		/// <summary>
		/// The ID of the template of this name; 0 when there is none.
		/// </summary>
		public long ReadTemplateID(string name)
		{
			return ReadID("SELECT ID FROM Templates WHERE TemplateType = ? AND Name = ?", (int)m_type, name);
		}

		/// <summary>
		/// Adds the template and sets its ID.
		/// </summary>
		public bool NewTemplate(TemplateSingleData template)
		{
			template.ID = Insert("INSERT INTO Templates (TemplateType, Name, Width, Height, SegmentID, SubSegmentID, SpecialType) VALUES (?, ?, ?, ?, ?, ?, ?)",
				(int)m_type, template.Name, template.Width, template.Height, template.SegmentID, template.SubSegmentID, template.SpecialType);
			return template.ID != 0;
		}

		/// <summary>
		/// Writes the size, segment, sub-segment and special type of the template template.ID;
		/// false when there is no such template.
		/// </summary>
		public bool UpdateTemplate(TemplateSingleData template)
		{
			return Execute("UPDATE Templates SET Width = ?, Height = ?, SegmentID = ?, SubSegmentID = ?, SpecialType = ? WHERE ID = ?",
				template.Width, template.Height, template.SegmentID, template.SubSegmentID, template.SpecialType, template.ID) == 1;
		}
	}
}
