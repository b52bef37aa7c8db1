/*
 * Plain data holders for a lab's common configuration, customers, orders, school or sports
 * segments with their classes and persons, templates and output sizes. CommonConfigData starts
 * with relative folder paths; RelativeToAbsoluteFolders turns them into absolute paths against a
 * base folder, and a second call leaves already rooted paths as they are. Segment orders keep
 * their principals and classes in untyped ArrayLists, and TotalPersonListRealCount counts the
 * filled-in persons of such a list.
 */
using System;
using System.Collections;
using System.IO;

namespace TelbeLia.Objects
{
	/// <summary>
	/// The lab's common configuration: the data folders and the measure unit.
	/// </summary>
	public class CommonConfigData
	{
		/// <summary>
		/// Subfolder of the backgrounds folder with the low-resolution copies used for the preview.
		/// </summary>
		public const string BG_LOWRES_FOLDER = "LowRes";

		/// <summary>
		/// These defaults are relative and stay so until RelativeToAbsoluteFolders resolves them
		/// against a base folder.
		/// </summary>
		public string AlbumFolder = "Data/Albums";
		public string TemplateSetFolder = "Data/TemplateSets";
		public string FrameFolder = "Data/Frames";
		public string PackageFolder = "Data/Packages";
		public string SpecialFolder = "Data/Specials";
		public string CompositeFolder = "Data/Composites";
		/// <summary>
		/// CompositeBaseFolder and CompositeReadyFolder are separate fields, so changing
		/// CompositeFolder does not move them; each is resolved on its own.
		/// </summary>
		public string CompositeBaseFolder = "Data/Composites/Base";
		public string CompositeReadyFolder = "Data/Composites/Ready";
		public string EffectFolder = "Data/Effects";
		public string MaskFolder = "Data/Masks";
		public string ClipartFolder = "Data/Clipart";
		public string BackgroundFolder = "Data/Backgrounds";
		public string TempFolder = "Data/Temp";
		public UnitTypes Unit = UnitTypes.cm;

		/// <summary>
		/// The configuration used when the program runs without a database.
		/// </summary>
		public static CommonConfigData GetDefCommonConfig()
		{
			// Each call returns a new object holding the relative defaults, so resolving or
			// editing one copy never affects the next.
			return new CommonConfigData();
		}

		/// <summary>
		/// Makes every relative folder absolute against the given folder.
		/// </summary>
		public void RelativeToAbsoluteFolders(string baseFolder)
		{
			// Each folder is resolved independently, so the order of these assignments does not
			// matter; Unit is left unchanged.
			AlbumFolder = Absolute(baseFolder, AlbumFolder);
			TemplateSetFolder = Absolute(baseFolder, TemplateSetFolder);
			FrameFolder = Absolute(baseFolder, FrameFolder);
			PackageFolder = Absolute(baseFolder, PackageFolder);
			SpecialFolder = Absolute(baseFolder, SpecialFolder);
			CompositeFolder = Absolute(baseFolder, CompositeFolder);
			CompositeBaseFolder = Absolute(baseFolder, CompositeBaseFolder);
			CompositeReadyFolder = Absolute(baseFolder, CompositeReadyFolder);
			EffectFolder = Absolute(baseFolder, EffectFolder);
			MaskFolder = Absolute(baseFolder, MaskFolder);
			ClipartFolder = Absolute(baseFolder, ClipartFolder);
			BackgroundFolder = Absolute(baseFolder, BackgroundFolder);
			TempFolder = Absolute(baseFolder, TempFolder);
		}

		static string Absolute(string baseFolder, string folder)
		{
			// A rooted path is returned unchanged, which keeps repeated calls harmless. Example:
			// base "C:\Lab" with "Data/Albums" gives "C:\Lab\Data\Albums", and GetFullPath also
			// collapses any ".." segments.
			return Path.IsPathRooted(folder) ? folder : Path.GetFullPath(Path.Combine(baseFolder, folder));
		}
	}

	public class CustomerData
	{
		public long ID;
		public string Company = string.Empty;
		public string Email = string.Empty;
		public string Phone = string.Empty;
	}

	public class PhotoLabData : CustomerData
	{
		public string FTPServer = string.Empty;
	}

	public class OrderData
	{
		public long ID;
		public string OrderNumber = string.Empty;
		/// <summary>
		/// The order's folder; its class subfolders and Staff folder hold the persons' pictures.
		/// </summary>
		public string Folder = string.Empty;
	}

	public class SegmentData
	{
		public const string SCHOOL_SEGMENT_STR = "School";
		public const string SPORTS_SEGMENT_STR = "Sports";
	}

	public class CompositeData
	{
		public const long SPECIAL_TYPE_CLASS = 1;
		public const long SPECIAL_TYPE_SCHOOL = 2;
	}

	public class FrameData
	{
		/// <summary>
		/// The frame that draws a plain border; it can't be opened for editing.
		/// </summary>
		public const string BORDER_FRAME_NAME = "_WHITE_BORDER";
	}

	public class SegmentOrderData
	{
		public long ID;
		public OrderData OrderDataObject = new OrderData();
		public string GeneralName = string.Empty;
		public long SegmentType;
		public ArrayList Principals = new ArrayList();
		public ArrayList Classes = new ArrayList();
		public CustomData CustomData = new CustomData();

		/// <summary>
		/// Counts the persons that have a first name, last name or external ID.
		/// </summary>
		public static long TotalPersonListRealCount(ArrayList persons)
		{
			long count = 0;
			// Each element is cast to SegmentPersonData, so any other element type throws
			// InvalidCastException, and a null element throws when its names are read. An empty
			// list returns 0.
			foreach (SegmentPersonData p in persons)
			{
				// A person counts if any one of the three is not the empty string; a null value
				// also counts, since null differs from "". Example: three persons, one with all
				// three fields blank, gives 2.
				if (p.FirstName != "" || p.LastName != "" || p.ExternalID != "")
				{
					count++;
				}
			}
			return count;
		}
	}

	public class SegmentClassData
	{
		public long ID;
		public string Name = string.Empty;
		public string SubFolder = string.Empty;
		public ArrayList Persons = new ArrayList();
		public ArrayList Teachers = new ArrayList();
		public CustomData CustomData = new CustomData();
	}

	public class SegmentPersonData
	{
		public enum PersonTypes
		{
			HEAD,
			TEACHER,
			PRINCIPAL
		}

		public long ID;
		/// <summary>
		/// New persons start as HEAD until the type is set.
		/// </summary>
		public PersonTypes PersonType = PersonTypes.HEAD;
		public string FirstName = string.Empty;
		public string LastName = string.Empty;
		public string ExternalID = string.Empty;
		public string Filename = string.Empty;
		public string Comment = string.Empty;
		public CustomData CustomData = new CustomData();
	}

	public class TemplateSingleData
	{
		public long ID;
		public TemplateSingleTypes TemplateType;
		public string Name = string.Empty;
		public double Width;
		public double Height;
		public long SegmentID;
		public long SubSegmentID;
		public long SpecialType;

		public override string ToString()
		{
			// Code that shows the object as text, such as a list or combo box, displays the
			// template name.
			return Name;
		}
	}

	public class OutputSetData
	{
		public long ID;
		public double Width;
		public double Height;
		public OutputTypes OutputType;
		public long TemplateId;
		public string CmDisplay = string.Empty;
		public string InchDisplay = string.Empty;
		public long Ordering;

		public override string ToString()
		{
			// The centimetre label is returned whatever Unit is set; InchDisplay is not used here.
			return CmDisplay;
		}
	}
}
