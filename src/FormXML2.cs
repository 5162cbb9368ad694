using System.Drawing;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;

namespace dotnetChartingSamples
{
	/// <summary>
	/// Shows a new chart rebuilt from another chart's saved XML state.
	/// </summary>
	public class FormXML2 : Form
	{
		private Chart _chart;

		public FormXML2(Chart chart, string fileName)
		{
			_chart = new Chart();
			_chart.LoadState(chart.SaveState(), _chart);
			_chart.Location = new Point(0, 0);
			Controls.Add(_chart);
			ClientSize = _chart.Size;
			Name = "FormXML2";
			Text = "XML state of " + fileName;
		}
	}
}
