using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Files;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// Messages and the multiple background (a centre picture, or left and right pictures of a
	/// spread). The background's pictures are placed in cm, as the file keeps them.
	/// </summary>
	public partial class TemplateVisualEditor
	{
		/// <summary>
		/// Tells the user what went wrong.
		/// </summary>
		public static void OnException(Exception e)
		{
			MessageBox.Show(e.Message, ApplicationTexts.Global.Text(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Gives a spread album page a multiple background: its colour, and its single picture
		/// if it has one, become the centre item.
		/// </summary>
		public static void VerifyTemplateBackground(TemplateFile file)
		{
			BgFileElement bg = file.BgElement;
			if (bg.Type != BgFileElement.BgType.MULTIPLE)
			{
				BgFileElement.MultipleBgItem[] center = { bg.Center };
				bool picture = bg.Type == BgFileElement.BgType.PICTURE;
				SetMultipleBgCenterLayout(file);
				SetMultipleBgColor(center, file, bg.BgColor);
				if (picture)
				{
					SetMultipleBgImage(center, file, bg.BgPicture);
				}
			}
		}

		/// <summary>
		/// One picture over the whole page.
		/// </summary>
		public static void SetMultipleBgCenterLayout(TemplateFile file)
		{
			file.BgElement.Type = BgFileElement.BgType.MULTIPLE;
			file.BgElement.Layout = BgFileElement.MultipleBgLayout.Single;
		}

		/// <summary>
		/// A picture on each half of the spread.
		/// </summary>
		public static void SetMultipleBgLeftRightLayout(TemplateFile file)
		{
			file.BgElement.Type = BgFileElement.BgType.MULTIPLE;
			file.BgElement.Layout = BgFileElement.MultipleBgLayout.Double;
		}

		/// <summary>
		/// Gives each item the picture over its area: the whole page for the centre, the left or
		/// right half of the spread.
		/// </summary>
		public static void SetMultipleBgImage(BgFileElement.MultipleBgItem[] items, TemplateFile file, string imagePath)
		{
			foreach (BgFileElement.MultipleBgItem item in items)
			{
				PicInstance picture = new PicInstance();
				picture.Picture = imagePath;
				picture.LeftReal = item == file.BgElement.Right ? file.SizeX / 2 : 0;
				picture.WidthReal = item == file.BgElement.Center ? file.SizeX : file.SizeX / 2;
				picture.HeightReal = file.SizeY;
				item.Template = picture;
			}
		}

		/// <summary>
		/// Sets the items' colour and removes their pictures, so the colour shows.
		/// </summary>
		public static void SetMultipleBgColor(BgFileElement.MultipleBgItem[] items, TemplateFile file, Color color)
		{
			SetMultipleBgColor(items, file, color, true);
		}

		/// <summary>
		/// Sets the items' colour; removeImage false keeps their pictures.
		/// </summary>
		public static void SetMultipleBgColor(BgFileElement.MultipleBgItem[] items, TemplateFile file, Color color, bool removeImage)
		{
			foreach (BgFileElement.MultipleBgItem item in items)
			{
				item.BackColor = color;
				if (removeImage)
				{
					item.Template = null;
				}
			}
		}

		/// <summary>
		/// Sets the opacity of the items' pictures.
		/// </summary>
		public static void SetMultipleBgOpacity(BgFileElement.MultipleBgItem[] items, TemplateFile file, int opacity)
		{
			foreach (BgFileElement.MultipleBgItem item in items)
			{
				item.Template.Opacity = opacity;
			}
		}
	}
}
