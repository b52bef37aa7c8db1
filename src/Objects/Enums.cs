namespace TelbeLia.Objects
{
	/// <summary>
	/// The kinds of template. Some kinds go under several names; each alias stands for the same
	/// value.
	/// </summary>
	public enum TemplateSingleTypes
	{
		Undefined,
		FRAME,
		PhotoCards = FRAME,
		Background = FRAME,
		PACKAGE,
		COMPANION = PACKAGE,
		OmniPrintTemplate = PACKAGE,
		SPECIAL,
		DigitalAlbum = SPECIAL,
		SpecialPurpose = SPECIAL,
		Package = SPECIAL,
		COMPOSITE,
		Composite = COMPOSITE,
		ClassComposite = COMPOSITE,
		ContactSheet = COMPOSITE,
		SAMPLE,
		JOB,
		CompositePhoto = JOB,
		SPREADALBUMPAGE,
		AlbumPage = SPREADALBUMPAGE
	}

	/// <summary>
	/// Who a composite shows: one class (persons of the chosen class) or the whole school.
	/// </summary>
	public enum Composite_Content
	{
		Class,
		CLASS_ALBUM = Class,
		PERSONS = Class,
		School
	}

	public enum Composite_SortOrder
	{
		First_Name,
		Last_Name
	}

	/// <summary>
	/// How far an element may be edited. Locked is the plain state (the menu calls it
	/// "Unlocked element").
	/// </summary>
	public enum EditTypes
	{
		Locked,
		FixedSize,
		Unexpandable = FixedSize,
		ReadOnly,
		NonEditable = ReadOnly
	}

	public enum FrameMethod
	{
		CONNECTED_BACKGROUND,
		EmbossingWithStamps = CONNECTED_BACKGROUND,
		RED,
		BorderMat = RED,
		GREEN,
		Shadow = GREEN,
		BLUE,
		BorderMatAndShadow = BLUE
	}

	public enum AutoTrimTypes
	{
		none = 0,
		perBoarder = 1,
		EVEN_DISTRIBUTION = perBoarder
	}

	public enum UnitTypes
	{
		cm,
		CENTIMETER = cm,
		Inch
	}

	public enum OutputTypes
	{
		Picture,
		Foreground
	}
}
