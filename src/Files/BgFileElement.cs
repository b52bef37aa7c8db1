using System.Drawing;
using TelbeLia.Objects;

namespace TelbeLia.Files
{
	/// <summary>
	/// The template's background: a colour, a picture, a frame with its mask, or several
	/// pictures (centre, or left and right of a spread).
	/// </summary>
	public class BgFileElement
	{
		public enum BgType
		{
			COLOR,
			Color = COLOR,
			PICTURE,
			FILE = PICTURE,
			StandardBackground = PICTURE,
			Single = PICTURE,
			FRAME,
			MASK = FRAME,
			ImageFrame = FRAME,
			BackAndMask = FRAME,
			MULTIPLE,
			Multiple = MULTIPLE,
			MultipleRectangle = MULTIPLE
		}

		public enum MultipleBgLayout
		{
			Single,
			OverAlbumBg = Single,
			Double
		}

		public enum MultipleBgItemType
		{
			CENTER,
			Center = CENTER,
			LEFT,
			Left = LEFT,
			RIGHT,
			Right = RIGHT,
			Both
		}

		/// <summary>
		/// One picture of a multiple background, with the colour behind it.
		/// </summary>
		public class MultipleBgItem
		{
			public TmplFileElement Template { get; set; }
			public Color BackColor { get; set; } = Color.Transparent;
		}

		public BgType Type { get; set; } = BgType.COLOR;
		public Color BgColor { get; set; } = Color.White;
		public string BgPicture { get; set; } = string.Empty;
		public string FrameFilename { get; set; } = string.Empty;
		public string MaskFilename { get; set; } = string.Empty;
		public string SampleFilename { get; set; } = string.Empty;
		/// <summary>
		/// True when the mask is built by the editor from the fading values, false for an external
		/// mask file.
		/// </summary>
		public bool SupportEditor { get; set; } = true;
		public long FrameToImage { get; set; }
		public long ImageToFrame { get; set; }
		public AutoTrimTypes Trim { get; set; } = AutoTrimTypes.none;
		public int Opacity { get; set; } = 100;
		public Color BackColor { get; set; } = Color.Transparent;
		public MultipleBgLayout Layout { get; set; } = MultipleBgLayout.Single;
		public MultipleBgItem Center { get; set; } = new MultipleBgItem();
		public MultipleBgItem Left { get; set; } = new MultipleBgItem();
		public MultipleBgItem Right { get; set; } = new MultipleBgItem();

		/// <summary>
		/// The loaded background or frame picture; not written to the file.
		/// </summary>
		public Image Image;
	}
}
