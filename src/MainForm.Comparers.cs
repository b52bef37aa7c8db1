/*
 * Provides IComparer implementations for sorting segment data. PersonComparer orders
 * SegmentPersonData by first or last name, depending on the sort order fixed at construction.
 * ClassComparer orders SegmentClassData by Name. Both return 0 when either argument is not of the
 * expected type, so such items count as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using TelbeLia.Utilities;
using TelbeLia.Utilities.Win32Api;
using TelbeLia.Objects;

namespace TelbeLia.TemplateMaker
{
	internal partial class MainForm:System.Windows.Forms.Form
	{
		# region protected classes for sorting
		protected class PersonComparer : IComparer
		{
			private Composite_SortOrder _order;

			private Composite_SortOrder Order
			{
				get
				{
					return _order;
				}
			}
			public PersonComparer(Composite_SortOrder order)
			{
				_order = order;
			}
			public int Compare(object x, object y)
			{
				int compareResult = 0;

				if( x is SegmentPersonData && y is SegmentPersonData )
				{
					SegmentPersonData spd1 = (SegmentPersonData) x;
					SegmentPersonData spd2 = (SegmentPersonData) y;
					// Every order other than First_Name falls back to comparing last names.
					if( _order == Composite_SortOrder.First_Name )
					{
						compareResult = spd1.FirstName.CompareTo(spd2.FirstName);
					}
					else
					{
						compareResult = spd1.LastName.CompareTo(spd2.LastName);
					}
				}
				return compareResult;
			}
		}
		protected class ClassComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				int compareResult = 0;
				if( x is SegmentClassData && y is SegmentClassData )
				{
					SegmentClassData scd1 = (SegmentClassData) x;
					SegmentClassData scd2 = (SegmentClassData) y;
					// The result follows the sign of the Name comparison: negative puts x first,
					// positive puts y first.
					compareResult = scd1.Name.CompareTo(scd2.Name);
				}
				return compareResult;
			}
		}
		#endregion
	}
}
