// STAND-IN for the template renderer: the lab's rendering engine, which draws a template with
// its frames, masks, effects and texts at print quality, can't be had here. This stand-in draws
// a plain picture of the template from the same input: the page at the template's size, its
// background colour or pictures, each element's rectangle, the sample picture in every photo
// element, clipart pictures and the samples of template elements, and a frame's built mask from
// its photo places. It fails (false or null) where the template can't be read.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using TelbeLia.Objects;

namespace TelbeLia.Files
{
	public class TemplateBuilder
	{
		/// <summary>
		/// The sample picture beside the program, shown in photo elements.
		/// </summary>
		public const string TEMPLATE_BUILDER_SAMPLE = "TemplateBuilderSample.jpg";

		public string SampleName
		{
			get { return TEMPLATE_BUILDER_SAMPLE; }
		}

		/// <summary>
		/// The sample texts that dynamic text fields are shown with.
		/// </summary>
		public Hashtable SampleTexts = new Hashtable();

		public static void DllTextCtrlInitialize() { }

		public static void DllTextCtrlDestroy() { }

		public void Clean()
		{
			SampleTexts.Clear();
		}

		public void InitPhotoLabSampleText(PhotoLabData lab)
		{
			SampleTexts["{PhotoLab.Company}"] = lab.Company;
			SampleTexts["{PhotoLab.Phone}"] = lab.Phone;
		}

		public void InitPhotographerSampleText(string firstName, string lastName)
		{
			SampleTexts["{Person.FirstName}"] = firstName;
			SampleTexts["{Person.LastName}"] = lastName;
		}

		public void InitOrderSampleText(string orderNumber, string orderName, string className)
		{
			SampleTexts["{Order.Number}"] = orderNumber;
			SampleTexts["{Order.Name}"] = orderName;
			SampleTexts["{Class.Name}"] = className;
		}

		public void InitSegmentOrderSampleText(string segmentOrderFile)
		{
			SampleTexts["SegmentOrderFile"] = segmentOrderFile;
		}

		/// <summary>
		/// Draws the template file and writes the picture as JPEG; false when the template can't
		/// be read or the picture can't be written.
		/// </summary>
		public bool CreateTemplate(TemplateSingleTypes type, string samplePath, string templatePath, string outputPath,
			int dpi, int size, bool buildMask, string frameFolder, string packageFolder, string specialFolder,
			string compositeFolder, string effectFolder, string maskFolder, string clipartFolder,
			string backgroundFolder, string albumImageFolder, ArrayList persons)
		{
			TemplateFileSingle file = new TemplateFileSingle();
			if (!file.ReadTemplate(LocalPath(templatePath)))
			{
				return false;
			}
			BuildMask(file, Path.GetDirectoryName(LocalPath(templatePath)), buildMask);
			using (Image image = Draw(file, samplePath, Path.GetDirectoryName(LocalPath(templatePath)), clipartFolder, backgroundFolder, dpi, size))
			{
				try
				{
					image.Save(LocalPath(outputPath), ImageFormat.Jpeg);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Draws the template given as the UTF-16 text of its file; its pictures lie beside
		/// templatePath. Null when the text is not a template.
		/// </summary>
		public Image CreateTemplate3(TemplateSingleTypes type, string samplePath, string templatePath, byte[] template,
			int dpi, int size, bool buildMask, string frameFolder, string packageFolder, string specialFolder,
			string compositeFolder, string effectFolder, string maskFolder, string clipartFolder,
			string backgroundFolder, string albumImageFolder, ArrayList persons)
		{
			string tempPath = Path.GetTempFileName();
			try
			{
				File.WriteAllText(tempPath, Encoding.Unicode.GetString(template), Encoding.Unicode);
				TemplateFileSingle file = new TemplateFileSingle();
				if (!file.ReadTemplate(tempPath))
				{
					return null;
				}
				BuildMask(file, Path.GetDirectoryName(LocalPath(templatePath)), buildMask);
				return Draw(file, samplePath, Path.GetDirectoryName(LocalPath(templatePath)), clipartFolder, backgroundFolder, dpi, size);
			}
			finally
			{
				File.Delete(tempPath);
			}
		}

		/// <summary>
		/// The page at dpi, or with its longer side size pixels long when size is given.
		/// </summary>
		static Image Draw(TemplateFile file, string samplePath, string folder, string clipartFolder, string backgroundFolder, int dpi, int size)
		{
			double scale = size > 0 ? size / Math.Max(file.SizeX, file.SizeY) : dpi / MeasureUnit.CM_PER_INCH;
			Bitmap page = new Bitmap(Math.Max(1, (int)(file.SizeX * scale)), Math.Max(1, (int)(file.SizeY * scale)));
			using (Graphics g = Graphics.FromImage(page))
			using (Image sample = LoadImage(samplePath))
			{
				g.Clear(file.BgElement.Type == BgFileElement.BgType.COLOR ? file.BgElement.BgColor : Color.White);
				string background = file.BgElement.Type == BgFileElement.BgType.PICTURE ? file.BgElement.BgPicture
					: file.BgElement.Type == BgFileElement.BgType.FRAME ? file.BgElement.FrameFilename : string.Empty;
				Image bg = LoadImage(folder, backgroundFolder, background);
				bool frame = file.BgElement.Type == BgFileElement.BgType.FRAME;
				if (bg != null && !frame)
				{
					g.DrawImage(bg, 0, 0, page.Width, page.Height);
				}
				ArrayList elements = new ArrayList();
				if (file.BgElement.Type == BgFileElement.BgType.MULTIPLE)
				{
					BgFileElement.MultipleBgItem[] items = file.BgElement.Layout == BgFileElement.MultipleBgLayout.Single
						? new BgFileElement.MultipleBgItem[] { file.BgElement.Center }
						: new BgFileElement.MultipleBgItem[] { file.BgElement.Left, file.BgElement.Right };
					for (int i = 0; i < items.Length; i++)
					{
						using (Brush back = new SolidBrush(items[i].BackColor))
						{
							g.FillRectangle(back, page.Width * i / items.Length, 0, page.Width / items.Length, page.Height);
						}
						if (items[i].Template != null)
						{
							elements.Add(items[i].Template);
						}
					}
				}
				elements.AddRange(file.Elements);
				foreach (TmplFileElement element in elements)
				{
					RectangleF rect = new RectangleF((float)(element.LeftReal * scale), (float)(element.TopReal * scale),
						(float)(element.WidthReal * scale), (float)(element.HeightReal * scale));
					GraphicsState state = g.Save();
					g.TranslateTransform(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
					g.RotateTransform(element.Rotate);
					rect.Offset(-rect.X - rect.Width / 2, -rect.Y - rect.Height / 2);
					bool photo = element.Type == TmplFileElement.ElTypes.Pic || element.Type == TmplFileElement.ElTypes.Composite || element.Type == TmplFileElement.ElTypes.LargeImage;
					Image loaded = element is PicInstance && ((PicInstance)element).Picture != string.Empty ? LoadImage(folder, backgroundFolder, ((PicInstance)element).Picture)
						: element is BmpInstance ? LoadImage(folder, clipartFolder, ((BmpInstance)element).Path) : null;
					Image picture = loaded ?? (element is TemplateInstance ? ElementPaint.GetSharedImage((TemplateInstance)element) : photo ? sample : null);
					if (picture != null)
					{
						g.DrawImage(picture, rect);
					}
					if (loaded != null)
					{
						loaded.Dispose();
					}
					g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
					g.Restore(state);
				}
				// A frame lies over the photos it holds.
				if (bg != null)
				{
					if (frame)
					{
						g.DrawImage(bg, 0, 0, page.Width, page.Height);
					}
					bg.Dispose();
				}
			}
			return page;
		}

		/// <summary>
		/// Writes the mask a frame's photos are cut with beside the template, when it is to be
		/// built and the template's mask is a built one (never over an external mask): black
		/// where a photo place is, white elsewhere, in millimetres.
		/// </summary>
		static void BuildMask(TemplateFile file, string folder, bool buildMask)
		{
			if (!buildMask || !file.BgElement.SupportEditor || file.BgElement.Type != BgFileElement.BgType.FRAME || file.BgElement.MaskFilename == string.Empty)
			{
				return;
			}
			using (Bitmap mask = new Bitmap(Math.Max(1, (int)(file.SizeX * 10)), Math.Max(1, (int)(file.SizeY * 10))))
			using (Graphics g = Graphics.FromImage(mask))
			{
				g.Clear(Color.White);
				foreach (TmplFileElement element in file.Elements)
				{
					if (element.Type == TmplFileElement.ElTypes.Pic)
					{
						g.FillRectangle(Brushes.Black, (float)element.LeftReal * 10, (float)element.TopReal * 10, (float)element.WidthReal * 10, (float)element.HeightReal * 10);
					}
				}
				mask.Save(Path.Combine(folder, file.BgElement.MaskFilename), ImageFormat.Png);
			}
		}

		/// <summary>
		/// The path with the separators of this system (the callers join paths with '\').
		/// </summary>
		static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// A picture named relative to the template's folder, else to the library folder.
		/// </summary>
		static Image LoadImage(string folder, string libraryFolder, string name)
		{
			return LoadImage(Path.Combine(folder, name)) ?? LoadImage(Path.Combine(libraryFolder ?? string.Empty, name));
		}

		static Image LoadImage(string path)
		{
			try
			{
				return Image.FromStream(new MemoryStream(File.ReadAllBytes(LocalPath(path))));
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
