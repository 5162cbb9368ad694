// Stand-in for the chart control, which is not to be had: a plain bar chart drawn from a title and
// a list of values, with its state saved and loaded as XML.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace dotnetCHARTING.WinForms
{
	/// <summary>
	/// A chart that draws its title and one bar per value.
	/// </summary>
	public class Chart : UserControl
	{
		private string _title = "";
		private double[] _values = new double[0];

		public Chart()
		{
			Size = new Size(400, 250);
		}

		public string Title
		{
			get { return _title; }
			set { _title = value ?? ""; }
		}

		public double[] Values
		{
			get { return _values; }
			set { _values = value ?? new double[0]; }
		}

		/// <summary>
		/// Why the chart cannot be drawn; empty when it can.
		/// </summary>
		public string ErrorMessage
		{
			get { return _values.Length == 0 ? "The chart has no values." : ""; }
		}

		public void RefreshChart()
		{
			Invalidate();
		}

		public Bitmap GetChartBitmap()
		{
			Bitmap bitmap = new Bitmap(Width, Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				Draw(graphics);
			}
			return bitmap;
		}

		/// <summary>
		/// The title, size and values as XML.
		/// </summary>
		public string SaveState()
		{
			XElement state = new XElement("Chart", new XAttribute("Title", _title), new XAttribute("Width", Width), new XAttribute("Height", Height));
			foreach (double value in _values)
			{
				state.Add(new XElement("Value", value));
			}
			return state.ToString();
		}

		/// <summary>
		/// Reads XML written by SaveState into the given chart.
		/// </summary>
		public void LoadState(string state, Chart chart)
		{
			XElement root = XElement.Parse(state);
			chart.Title = (string)root.Attribute("Title");
			chart.Size = new Size((int)root.Attribute("Width"), (int)root.Attribute("Height"));
			chart.Values = root.Elements("Value").Select(value => (double)value).ToArray();
			chart.RefreshChart();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics);
		}

		private void Draw(Graphics graphics)
		{
			graphics.Clear(Color.White);
			graphics.DrawString(_title, Font, Brushes.Black, 10, 5);
			if (_values.Length == 0)
			{
				return;
			}
			double max = _values.Max();
			float slot = (Width - 20f) / _values.Length;
			float plotHeight = Height - 40f;
			for (int i = 0; i < _values.Length; i++)
			{
				float barHeight = max > 0 ? (float)(plotHeight * _values[i] / max) : 0;
				graphics.FillRectangle(Brushes.SteelBlue, 10 + i * slot + slot / 8, Height - 10 - barHeight, slot * 3 / 4, barHeight);
			}
		}
	}
}
