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
			string text = Text.Substring(charFrom, charTo - charFrom);
			int charsFitted;
			int linesFilled;
			e.Graphics.MeasureString(text, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out charsFitted, out linesFilled);
			e.Graphics.DrawString(text.Substring(0, charsFitted), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
			return charFrom + charsFitted;
		}
	}
}
