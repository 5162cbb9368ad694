using System;
using System.Drawing;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;

namespace WinAppChartSerialization
{
	/// <summary>
	/// Shows a chart beside its saved XML state, and loads edited XML back into the chart.
	/// </summary>
	public class Form2 : Form
	{
		private Chart _chart;
		private TextBox textBoxXML;
		private Button buttonLoad;

		/// <summary>
		/// The chart moves onto this form, out of the panel that held it.
		/// </summary>
		public Form2(Chart chart, string fileName)
		{
			_chart = chart;
			InitializeComponent();
			Text = "XML serialization: " + fileName;
			_chart.Location = new Point(0, 0);
			Controls.Add(_chart);
			textBoxXML.Text = _chart.SaveState();
		}

		private void InitializeComponent()
		{
			this.textBoxXML = new TextBox();
			this.buttonLoad = new Button();
			// 
			// textBoxXML
			// 
			this.textBoxXML.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.textBoxXML.Location = new Point(520, 0);
			this.textBoxXML.Multiline = true;
			this.textBoxXML.Name = "textBoxXML";
			this.textBoxXML.ScrollBars = ScrollBars.Both;
			this.textBoxXML.Size = new Size(360, 420);
			// 
			// buttonLoad
			// 
			this.buttonLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonLoad.Location = new Point(520, 428);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new Size(100, 23);
			this.buttonLoad.Text = "Load XML";
			this.buttonLoad.Click += new EventHandler(this.buttonLoad_Click);
			// 
			// Form2
			// 
			this.ClientSize = new Size(884, 460);
			this.Controls.Add(this.textBoxXML);
			this.Controls.Add(this.buttonLoad);
			this.Name = "Form2";
		}

		private void buttonLoad_Click(object sender, EventArgs e)
		{
			_chart.LoadState(textBoxXML.Text, _chart);
		}
	}
}
