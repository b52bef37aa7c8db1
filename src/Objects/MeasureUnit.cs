using System.Collections;

namespace TelbeLia.Objects
{
	public class MeasureUnit
	{
		public const string UNIT_CM_STR = "cm";
		public const string UNIT_INCH_STR = "inch";
		public const double CM_PER_INCH = 2.54;

		public static double CmToInch(double cm)
		{
			return cm / CM_PER_INCH;
		}

		public static double InchToCm(double inch)
		{
			return inch * CM_PER_INCH;
		}
	}

	/// <summary>
	/// An item of a combo box or list: shows its name, carries its database ID.
	/// </summary>
	public class NameIDData
	{
		public long m_id;
		public string m_name;

		public NameIDData(long id, string name)
		{
			m_id = id;
			m_name = name;
		}

		public override string ToString()
		{
			return m_name;
		}
	}

	/// <summary>
	/// A list of NameIDData items.
	/// </summary>
	public class NameIDList : ArrayList
	{
		public string Name(int index)
		{
			return ((NameIDData)this[index]).m_name;
		}
	}

	/// <summary>
	/// The custom fields of a segment's order, class or person: name and value pairs.
	/// </summary>
	public class CustomData : ArrayList
	{
		public void AddItem(string name, string value)
		{
			Add(new DictionaryEntry(name, value));
		}
	}
}
