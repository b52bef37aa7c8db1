using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using TelbeLia.Objects;

namespace TelbeLia.Files
{
	/// <summary>
	/// Draws the frame of a selected element on the preview, and keeps the sample pictures of the
	/// templates placed as elements, one for each template.
	/// </summary>
	public class ElementPaint
	{
		/// <summary>
		/// Side of a corner handle, in pixels.
		/// </summary>
		const int HANDLE_SIZE = 7;

		static readonly Pen s_framePen = new Pen(Color.Blue, 1) { DashStyle = DashStyle.Dash };
		static readonly Pen s_firstFramePen = new Pen(Color.Blue, 2);
		static readonly Hashtable s_sharedImages = new Hashtable();

		/// <summary>
		/// The corner handles of the element: top left, top right, bottom left, bottom right.
		/// </summary>
		public static Rectangle[] Handles(TmplFileElement element)
		{
			int half = HANDLE_SIZE / 2, right = element.Left + element.Width, bottom = element.Top + element.Height;
			return new Rectangle[]
			{
				new Rectangle(element.Left - half, element.Top - half, HANDLE_SIZE, HANDLE_SIZE),
				new Rectangle(right - half, element.Top - half, HANDLE_SIZE, HANDLE_SIZE),
				new Rectangle(element.Left - half, bottom - half, HANDLE_SIZE, HANDLE_SIZE),
				new Rectangle(right - half, bottom - half, HANDLE_SIZE, HANDLE_SIZE)
			};
		}

		/// <summary>
		/// Draws the element's frame, solid and thicker for the first selected element, and the
		/// corner handles of an element that may be resized.
		/// </summary>
		public static void DrawSelBorder(Graphics g, TmplFileElement element, bool first)
		{
			g.DrawRectangle(first ? s_firstFramePen : s_framePen, element.Left, element.Top, element.Width, element.Height);
			if (element.EditType == EditTypes.Locked)
			{
				foreach (Rectangle handle in Handles(element))
				{
					g.FillRectangle(Brushes.White, handle);
					g.DrawRectangle(Pens.Blue, handle);
				}
			}
		}

		static string Key(TemplateInstance element)
		{
			return element.TemplateType + "/" + element.Name;
		}

		public static bool HasSharedImage(TemplateInstance element)
		{
			return s_sharedImages.ContainsKey(Key(element));
		}

		/// <summary>
		/// Keeps the sample picture of the element's template.
		/// </summary>
		public static void AddSharedImage(TemplateInstance element, Image image)
		{
			s_sharedImages[Key(element)] = image;
		}

		/// <summary>
		/// The sample picture of the element's template; null when there is none.
		/// </summary>
		public static Image GetSharedImage(TemplateInstance element)
		{
			return (Image)s_sharedImages[Key(element)];
		}

		/// <summary>
		/// Drops (and disposes) every sample picture.
		/// </summary>
		public static void ClearSharedImage()
		{
			foreach (Image image in s_sharedImages.Values)
			{
				image.Dispose();
			}
			s_sharedImages.Clear();
		}
	}
}
