/*
 * Opens the main form through Ui, selects tree nodes by path, and checks the description box, the
 * code box and the charts in the image panel. The edit cases rewrite the code box and call the
 * form's private refresh handler by reflection. Ui.Open clears Ui.Messages, so each test sees only
 * the message boxes raised after its own open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using dotnetChartingSamples;
using Xunit;

public class BrowserTests
{
	/// <summary>
	/// Gives the child texts in tree order, so an equality assert checks both the names and their
	/// order.
	/// </summary>
	static string[] Texts(TreeNode node)
	{
		return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
	}

	[Fact]
	public void StartShowsTheCatalogueTreeWithoutWindowsFormsNoEntries()
	{
		using (FormTest form = Ui.Open())
		{
			SampleTree tree = Ui.Get<SampleTree>(form, "sampleTree2");
			TreeNode charts = Assert.Single(tree.Nodes.Cast<TreeNode>());
			Assert.Equal("Charts", charts.Text);
			Assert.Equal(new[] { 0, 1 }, new[] { charts.ImageIndex, charts.SelectedImageIndex });
			Assert.Equal(new[] { "Bar", "Column" }, Texts(charts));
			Assert.Equal(new[] { "SimpleBar", "TwoCharts" }, Texts(charts.Nodes[0]));
			Assert.Equal(new[] { "Quarterly" }, Texts(charts.Nodes[1]));
			// The three leaves use indexes 2, 3 and 4 and the root uses 0 and 1, so the image list
			// holds exactly the five images these indexes reach.
			Assert.Equal(new[] { 2, 3, 4 }, new[] { charts.Nodes[0].Nodes[0].ImageIndex, charts.Nodes[0].Nodes[1].ImageIndex, charts.Nodes[1].Nodes[0].ImageIndex });
			Assert.Equal(5, tree.ImageList.Images.Count);
		}
	}

	[Fact]
	public void SelectingSamplesShowsTheirCodeAndStacksTheirCharts()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Select(form, "Charts/Bar/SimpleBar");
			Assert.Equal("One bar chart of monthly sales.", Ui.Get<TextBox>(form, "textBoxDescription").Text);
			// The path is relative to the output folder, which Ui.Open made current, so the sample
			// sources must be present under CSharp there.
			Assert.Equal(File.ReadAllText("CSharp/Charts/Bar/SimpleBar.cs"), Ui.Get<RichTextBox>(form, "richTextBoxCode").Text);
			Chart chart = Assert.Single(Ui.Charts(form));
			Assert.Equal("Monthly sales", chart.Title);
			Assert.Equal(new double[] { 12, 30, 18, 25 }, chart.Values);

			Ui.Select(form, "Charts/Bar/TwoCharts");
			Assert.Equal(File.ReadAllText("CSharp/Charts/Bar/TwoCharts.cs"), Ui.Get<RichTextBox>(form, "richTextBoxCode").Text);
			Chart[] charts = Ui.Charts(form);
			Assert.Equal(new[] { "Income", "Costs" }, charts.Select(c => c.Title));
			Assert.Equal(new double[] { 35, 20, 45 }, charts[1].Values);
			Assert.True(charts[1].Top >= charts[0].Bottom);

			// A chart below a shorter one starts under it, not under its own height.
			RichTextBox code = Ui.Get<RichTextBox>(form, "richTextBoxCode");
			// Sets the first chart to 120 high, below the 250 a new chart gets by default.
			code.Text = code.Text.Replace("chart1.Title = \"Income\";", "chart1.Title = \"Income\"; chart1.Height = 120;");
			// The handler is called with null sender and arguments, so it must not rely on either.
			Ui.Call(form, "button1_Click", null, null);
			charts = Ui.Charts(form);
			Assert.Equal(new[] { 120, 250 }, charts.Select(c => c.Height));
			// Stacking uses the chart above it: with a first chart from T to T+120, the second
			// starts at T+150.
			Assert.Equal(charts[0].Bottom + 30, charts[1].Top);
			Assert.Empty(Ui.Messages);
		}
	}

	[Fact]
	public void VBNETTabShowsAndCompilesVBCodeAndSaysWhenThereIsNone()
	{
		using (FormTest form = Ui.Open())
		{
			// The point at x 200 on the code tabs is expected to switch to the VBNET tab, so the
			// next selection loads the .vb file.
			Ui.Call(form, "TabCode_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 10, 0));
			Ui.Select(form, "Charts/Bar/TwoCharts");
			Assert.Equal(File.ReadAllText("VBNET/Charts/Bar/TwoCharts.vb"), Ui.Get<RichTextBox>(form, "richTextBoxCode").Text);
			// The VBNET sample is expected to build the same first chart as the C# one.
			Assert.Equal(new double[] { 40, 55, 70 }, Ui.Charts(form)[0].Values);
			Assert.Empty(Ui.Messages);

			Ui.Select(form, "Charts/Column/Quarterly");
			// For Quarterly, the form is expected to show exactly one message, remove every chart
			// and empty the code box.
			Assert.Equal("There is no VBNET sample for this node.", Assert.Single(Ui.Messages));
			Assert.Empty(Ui.Charts(form));
			Assert.Equal("", Ui.Get<RichTextBox>(form, "richTextBoxCode").Text);
		}
	}

	[Fact]
	public void RefreshCompilesTheEditedCodeAndShowsCompileErrors()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Select(form, "Charts/Bar/SimpleBar");
			RichTextBox code = Ui.Get<RichTextBox>(form, "richTextBoxCode");
			// Only the first value changes: 12 becomes 7, giving 7, 30, 18, 25.
			code.Text = code.Text.Replace("12, 30", "7, 30");
			Ui.Call(form, "button1_Click", null, null);
			Assert.Equal(new double[] { 7, 30, 18, 25 }, Assert.Single(Ui.Charts(form)).Values);

			// A warning alone does not stop the chart.
			code.Text = code.Text.Replace("chart.Title", "int unused; chart.Title");
			// An unused local only draws a warning, so the chart is still built and no message is
			// shown.
			Ui.Call(form, "button1_Click", null, null);
			Assert.Equal(new double[] { 7, 30, 18, 25 }, Assert.Single(Ui.Charts(form)).Values);
			Assert.Empty(Ui.Messages);

			// "seven" is an unknown name, so compiling fails, and the error text is expected to
			// name it while the old chart is removed.
			code.Text = code.Text.Replace("7, 30", "seven, 30");
			Ui.Call(form, "button1_Click", null, null);
			Assert.Contains("seven", Assert.Single(Ui.Messages));
			Assert.Empty(Ui.Charts(form));
		}
	}
}
