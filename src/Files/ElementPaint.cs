using System;
using System.Drawing;

// SKELETON: signatures the callers use; the bodies are to be written.
namespace TelbeLia.Files
{
	public class ElementPaint
	{
		public static void DrawSelBorder(Graphics g, TmplFileElement element, bool first) { throw new NotImplementedException(); }
		public static bool HasSharedImage(TemplateInstance element) { throw new NotImplementedException(); }
		public static void AddSharedImage(TemplateInstance element, Image image) { throw new NotImplementedException(); }
		public static void ClearSharedImage() { throw new NotImplementedException(); }
	}
}
