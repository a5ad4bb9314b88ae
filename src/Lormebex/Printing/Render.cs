using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace Lormebex.Printing
{
	// Lays the report out on a page: writes text at the current place, wrapping whole words at the margin.
	public class Render
	{
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10f);
		public static readonly Font DefaultBoldFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
		public static readonly Font DefaultUnderlineFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Underline);

		private Graphics graphics;
		private Rectangle bounds;
		private Font font = DefaultFont;
		private StringFormat format = new StringFormat(StringFormat.GenericTypographic);
		private StringBuilder text = new StringBuilder();
		private float x, y, margin;

		public Render(Graphics graphics, Rectangle bounds)
		{
			this.graphics = graphics;
			// without it Mono's libgdiplus leaves out the thin underline at some heights
			this.graphics.SmoothingMode = SmoothingMode.AntiAlias;
			this.bounds = bounds;
			this.format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			this.x = this.margin = bounds.Left;
			this.y = bounds.Top;
		}

		public void Font(Font font)
		{
			this.font = font;
		}

		public void Write(string text)
		{
			this.text.Append(text);
			int start = 0;
			while (start < text.Length)
			{
				int end = text.IndexOf(' ', start);
				end = end < 0 ? text.Length : end + 1;
				string word = text.Substring(start, end - start);
				if (this.x > this.margin && this.x + this.Measure(word.TrimEnd(' ')) > this.bounds.Right)
					this.NextLine();
				this.graphics.DrawString(word, this.font, Brushes.Black, this.x, this.y, this.format);
				this.x += this.Measure(word);
				start = end;
			}
		}

		public void NewLine()
		{
			this.text.Append('\n');
			this.NextLine();
		}

		public void SetMargin()
		{
			this.margin = this.x;
		}

		// At the start of a line, the writing goes back to the left with the margin.
		public void ResetMargin()
		{
			if (this.x == this.margin)
				this.x = this.bounds.Left;
			this.margin = this.bounds.Left;
		}

		public override string ToString()
		{
			return this.text.ToString();
		}

		private float Measure(string word)
		{
			return this.graphics.MeasureString(word, this.font, PointF.Empty, this.format).Width;
		}

		private void NextLine()
		{
			this.x = this.margin;
			this.y += DefaultFont.GetHeight(this.graphics);
		}
	}
}
