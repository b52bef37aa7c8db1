using System.Drawing;
using TelbeLia.Objects;

namespace TelbeLia.Files
{
	/// <summary>
	/// What every part of a template has: its opacity (0 to 100) and back colour. Properties are
	/// written to the .pck file; public fields are the editor's working state and are not.
	/// </summary>
	public abstract class FileElement
	{
		public int Opacity { get; set; } = 100;
		public Color BackColor { get; set; } = Color.Transparent;
	}

	/// <summary>
	/// An element placed on the template: its place in real units (the editor's unit while
	/// editing, cm in the file) and in preview pixels, rotation, paint order and lock.
	/// </summary>
	public abstract class TmplFileElement : FileElement
	{
		public enum ElTypes
		{
			Pic,
			ContentPicture = Pic,
			ADV = Pic,
			Bmp,
			Clipart = Bmp,
			Image = Bmp,
			Composite,
			CompositeImage = Composite,
			EFFECT,
			Effect = EFFECT,
			Text,
			Stamp,
			LargeImage,
			View,
			Frame,
			Mask,
			Border,
			BG,
			Static,
			OLEContainer
		}

		protected TmplFileElement(ElTypes type)
		{
			Type = type;
		}

		public ElTypes Type { get; protected set; }

		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public bool Selected;

		public double LeftReal { get; set; }
		public double TopReal { get; set; }
		public double WidthReal { get; set; }
		public double HeightReal { get; set; }
		public int Rotate { get; set; }
		public int Order { get; set; }
		public EditTypes EditType { get; set; } = EditTypes.Locked;
		/// <summary>
		/// The mask picture that shapes this element, a file name beside the template.
		/// </summary>
		public string Mask { get; set; } = string.Empty;
	}

	/// <summary>
	/// A place for the customer's photo.
	/// </summary>
	public class PicInstance : TmplFileElement
	{
		public PicInstance() : base(ElTypes.Pic) { }

		/// <summary>
		/// The picture the place shows: a background's picture, or the one a job gives it; empty for
		/// the customer's photo (the sample picture while editing).
		/// </summary>
		public string Picture { get; set; } = string.Empty;

		/// <summary>
		/// Width of the frame border around the photo, in real units.
		/// </summary>
		public double FrameBorder { get; set; }
	}

	/// <summary>
	/// A clipart picture.
	/// </summary>
	public class BmpInstance : TmplFileElement
	{
		public BmpInstance() : this(ElTypes.Bmp) { }

		protected BmpInstance(ElTypes type) : base(type) { }

		public string Path { get; set; } = string.Empty;
	}

	/// <summary>
	/// A clipart picture stamped over the photo.
	/// </summary>
	public class StampInstance : BmpInstance
	{
		public StampInstance() : base(ElTypes.Stamp) { }
	}

	public class TxtInstance : TmplFileElement
	{
		public TxtInstance() : base(ElTypes.Text) { }

		public string Text { get; set; } = string.Empty;
	}

	/// <summary>
	/// Another template (frame, special or package) placed as one element.
	/// </summary>
	public class TemplateInstance : TmplFileElement
	{
		public TemplateInstance() : base(ElTypes.View) { }

		public string Name { get; set; } = string.Empty;
		public TemplateSingleTypes TemplateType { get; set; }
	}

	/// <summary>
	/// The one enlarged person of a composite.
	/// </summary>
	public class LargeInstance : TmplFileElement
	{
		public LargeInstance() : base(ElTypes.LargeImage) { }
	}

	/// <summary>
	/// One person's cell of a composite: the picture, the text offset below it and the text area.
	/// All cells share one size, font and colours, kept in the static members.
	/// </summary>
	public class CompositeInstance : TmplFileElement
	{
		public CompositeInstance() : base(ElTypes.Composite) { }

		/// <summary>
		/// The cell's number in the order the composite was laid out, from 1.
		/// </summary>
		public int Index { get; set; }

		public static int PictureWidth;
		public static int PictureHeight;
		public static int TextAreaHeight;
		public static int TextYOffset;
		public static double PictureWidthReal;
		public static double PictureHeightReal;
		public static double TextAreaHeightReal;
		public static double TextYOffsetReal;
		public static Font Font = new Font("Arial", 10);
		public static Color ForeColor = Color.Black;
		public static new Color BackColor = Color.Transparent;

		/// <summary>
		/// Scales a cell of the given picture, text offset and text area to fit the bound, keeping
		/// its proportions. container is the whole cell (height = picture + offset + text area),
		/// item the picture at its top and item_bounds the text area at its bottom.
		/// </summary>
		public static void CalculateCompositeItemLayout(RectangleF bound, float pic_width, float pic_height,
			float text_area_height, float text_y_offset,
			ref RectangleF container, ref RectangleF item, ref RectangleF item_bounds)
		{
			float cell_height = pic_height + text_y_offset + text_area_height;
			float scale = System.Math.Min(bound.Width / pic_width, bound.Height / cell_height);

			container = new RectangleF(bound.X, bound.Y, pic_width * scale, cell_height * scale);
			item = new RectangleF(bound.X, bound.Y, pic_width * scale, pic_height * scale);
			item_bounds = new RectangleF(bound.X, bound.Y + (pic_height + text_y_offset) * scale, pic_width * scale, text_area_height * scale);
		}

		/// <summary>
		/// The same fit for the current cell sizes in real units.
		/// </summary>
		public static void CalculateCompositeItemRealLayout(RectangleF bound, ref RectangleF container, ref RectangleF item, ref RectangleF item_bounds)
		{
			CalculateCompositeItemLayout(bound, (float)PictureWidthReal, (float)PictureHeightReal,
				(float)TextAreaHeightReal, (float)TextYOffsetReal, ref container, ref item, ref item_bounds);
		}
	}
}
