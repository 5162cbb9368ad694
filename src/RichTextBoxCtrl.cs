using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace dotnetChartingSamples
{
	/// <summary>
	/// A RichTextBox that prints its text page by page.
	/// </summary>
	public class RichTextBoxCtrl : RichTextBox
	{
		public RichTextBoxCtrl()
		{
		}

		/// <summary>
		/// Draws the text from charFrom on, up to charTo, within the page's margin bounds, as much
		/// as fits, and returns the index after the last character drawn.
		/// </summary>
		public int Print(int charFrom, int charTo, PrintPageEventArgs e)
		{
			// Each row is drawn on its own, so the index returned is where the drawing stopped, and in
			// points: on a printer's Graphics under Mono, text drawn in the page's Display unit lands
			// further down than the margin bounds, which are in hundredths of an inch.
			string text = Text;
			e.Graphics.PageUnit = GraphicsUnit.Point;
			// The margin bounds in points.
			RectangleF margin = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
			float lineHeight = Font.GetHeight(e.Graphics);
			for (float y = margin.Top; charFrom < charTo && y + lineHeight <= margin.Bottom; y += lineHeight)
			{
				int lineEnd = text.IndexOf('\n', charFrom, charTo - charFrom);
				string line = text.Substring(charFrom, (lineEnd < 0 ? charTo : lineEnd) - charFrom);
				int charsFitted;
				int linesFilled;
				// As much of the line as fits in one row: the bounds are as high as the line measured unwrapped.
				SizeF row = new SizeF(margin.Width, e.Graphics.MeasureString(line, Font, PointF.Empty, StringFormat.GenericTypographic).Height);
				e.Graphics.MeasureString(line, Font, row, StringFormat.GenericTypographic, out charsFitted, out linesFilled);
				if (charsFitted == 0 && line.Length > 0)
					charsFitted = 1;
				e.Graphics.DrawString(line.Substring(0, charsFitted), Font, Brushes.Black, margin.Left, y, StringFormat.GenericTypographic);
				charFrom += charsFitted;
				// A line that fitted whole ends its row, and its line break is passed over.
				if (charsFitted == line.Length && lineEnd >= 0)
					charFrom++;
			}
			return charFrom;
		}
	}
}
