/*
 * Sizes and paints a menu item itself when OwnerDraw is on. The framework calls OnMeasureItem to
 * size the item and OnDrawItem to paint it. Both read TextFont and ShortcutText, so the measured
 * size matches what is drawn. An item whose Text is "-" is handled as a separator in both methods.
 * CloneMenu copies the base menu first, then copies the added drawing properties by hand.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelbeLia.Controls
{
	/// <summary>
	/// A menu item that, when OwnerDraw is set, measures and draws itself: its image in the check
	/// area, its text and shortcut, in the selected colours while highlighted.
	/// </summary>
	public class MenuItemEx : MenuItem
	{
		/// <summary>
		/// Width of the left column that holds the image or checkmark; text and the separator line
		/// start after it.
		/// </summary>
		const int CHECK_AREA_WIDTH = 22;
		const int SHORTCUT_GAP = 24;

		public Color BackColor { get; set; } = SystemColors.Menu;
		public Color CheckAreaColor { get; set; } = SystemColors.Menu;
		public bool DrawImage { get; set; }
		public Font Font { get; set; } = SystemInformation.MenuFont;
		public Color ForeColor { get; set; } = SystemColors.MenuText;
		public Image Image { get; set; }
		public Color SelectBackColor { get; set; } = SystemColors.Highlight;
		public Color SelectForeColor { get; set; } = SystemColors.HighlightText;
		/// <summary>
		/// Draws with the system's menu font instead of Font.
		/// </summary>
		public bool UseSystemFont { get; set; } = true;

		Font TextFont
		{
			get { return UseSystemFont ? SystemInformation.MenuFont : Font; }
		}

		string ShortcutText
		{
			// Empty when shortcuts are hidden or none is set; otherwise the Keys converter renders
			// the shortcut as text.
			get { return ShowShortcut && Shortcut != Shortcut.None ? System.ComponentModel.TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)Shortcut) : string.Empty; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			if (Text == "-")
			{
				e.ItemHeight = 5;
				e.ItemWidth = 0;
			}
			else
			{
				SizeF text = e.Graphics.MeasureString(Text, TextFont);
				SizeF shortcut = e.Graphics.MeasureString(ShortcutText, TextFont);
				// Taller of text plus 4 and image plus 4; e.g. 15 px text and a 16 px image give
				// max(19, 20) = 20.
				e.ItemHeight = System.Math.Max((int)text.Height + 4, Image != null && DrawImage ? Image.Height + 4 : 0);
				// E.g. text 80 wide with a 40-wide shortcut: 22 + 80 + 24 + 40 = 166; the gap is
				// added only when the shortcut measures wider than 0.
				e.ItemWidth = CHECK_AREA_WIDTH + (int)text.Width + (shortcut.Width > 0 ? SHORTCUT_GAP + (int)shortcut.Width : 0);
			}
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			Rectangle bounds = e.Bounds;
			// A disabled item is never drawn highlighted.
			bool selected = (e.State & DrawItemState.Selected) != 0 && Enabled;
			Graphics g = e.Graphics;

			using (Brush back = new SolidBrush(selected ? SelectBackColor : BackColor))
			{
				g.FillRectangle(back, bounds);
			}
			if (Text == "-")
			{
				int y = bounds.Top + bounds.Height / 2;
				g.DrawLine(SystemPens.ControlDark, bounds.Left + CHECK_AREA_WIDTH, y, bounds.Right, y);
				return;
			}
			// Only unselected items get the check-area colour, so the highlight covers the whole
			// row.
			if (!selected)
			{
				using (Brush check = new SolidBrush(CheckAreaColor))
				{
					g.FillRectangle(check, bounds.Left, bounds.Top, CHECK_AREA_WIDTH, bounds.Height);
				}
			}
			if (DrawImage && Image != null)
			{
				// Centres the image in the check column; a 16 px image sits (22 - 16) / 2 = 3 px
				// in.
				g.DrawImage(Image, bounds.Left + (CHECK_AREA_WIDTH - Image.Width) / 2, bounds.Top + (bounds.Height - Image.Height) / 2, Image.Width, Image.Height);
			}
			else if (Checked)
			{
				// A checkmark shows only when no image is drawn.
				ControlPaint.DrawMenuGlyph(g, bounds.Left + 3, bounds.Top + (bounds.Height - 16) / 2, 16, 16, MenuGlyph.Checkmark);
			}

			Color textColor = !Enabled ? SystemColors.GrayText : selected ? SelectForeColor : ForeColor;
			using (Brush text = new SolidBrush(textColor))
			using (StringFormat format = new StringFormat())
			{
				// Shows '&' mnemonics as underlined letters.
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				format.LineAlignment = StringAlignment.Center;
				RectangleF textBounds = new RectangleF(bounds.Left + CHECK_AREA_WIDTH, bounds.Top, bounds.Width - CHECK_AREA_WIDTH - 4, bounds.Height);
				g.DrawString(Text, TextFont, text, textBounds, format);
				// Same rectangle, right-aligned, so the shortcut ends 4 px from the right edge.
				format.Alignment = StringAlignment.Far;
				g.DrawString(ShortcutText, TextFont, text, textBounds, format);
			}
		}

		/// <summary>
		/// A copy that keeps the drawing settings, for the context menu's clones of the Edit menu.
		/// </summary>
		public override MenuItem CloneMenu()
		{
			MenuItemEx clone = new MenuItemEx();
			clone.CloneMenu(this);
			clone.BackColor = BackColor;
			clone.CheckAreaColor = CheckAreaColor;
			clone.DrawImage = DrawImage;
			clone.Font = Font;
			clone.ForeColor = ForeColor;
			clone.Image = Image;
			clone.SelectBackColor = SelectBackColor;
			clone.SelectForeColor = SelectForeColor;
			clone.UseSystemFont = UseSystemFont;
			return clone;
		}
	}
}
