using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using dotnetChartingSamples;
using Xunit;

public class ToolTests
{
	static byte[] Png(Chart chart)
	{
		MemoryStream stream = new MemoryStream();
		chart.GetChartBitmap().Save(stream, System.Drawing.Imaging.ImageFormat.Png);
		return stream.ToArray();
	}

	[Fact]
	public void HelpAndCopyIconsShowHelpAndCopyTheCode()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Select(form, "Charts/Bar/SimpleBar");
			Ui.Call(form, "TabIcons_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
			Assert.Equal(File.ReadAllText("CSharp/Charts/Bar/SimpleBar.cs"), Clipboard.GetText());
			Ui.Call(form, "TabIcons_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
			Assert.StartsWith(".netCHARTING Winforms Sample Help", Assert.Single(Ui.Messages));
		}
	}

	[Fact]
	public void PrintingLongCodeGivesSeveralPagesToTheEndOfTheText()
	{
		using (FormTest form = Ui.Open())
		{
			RichTextBox code = Ui.Get<RichTextBox>(form, "richTextBoxCode");
			code.Text = string.Concat(Enumerable.Repeat(File.ReadAllText("CSharp/Charts/Bar/TwoCharts.cs"), 20));
			// Mono's PrintDocument.Print needs an installed printer, so the document's events are
			// raised as Print raises them, on blank letter pages.
			PrintDocument document = Ui.Get<PrintDocument>(form, "printDocument1");
			PrintPageEventArgs page;
			int pages = 0;
			Ui.Call(document, "OnBeginPrint", new PrintEventArgs());
			do
			{
				page = new PrintPageEventArgs(Graphics.FromImage(new Bitmap(850, 1100)), new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
				Ui.Call(document, "OnPrintPage", page);
				pages++;
			} while (page.HasMorePages && pages < 100);
			Assert.InRange(pages, 2, 99);
			Assert.Equal(code.TextLength, Ui.Get<int>(form, "checkPrint"));
		}
	}

	[Fact]
	public void TrackBarsResizeChartOne()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Select(form, "Charts/Bar/SimpleBar");
			TrackBar height = Ui.Get<TrackBar>(form, "trackBarHeight");
			TrackBar width = Ui.Get<TrackBar>(form, "trackBarWidth");
			Chart chart = Ui.Charts(form)[0];
			Assert.Equal(chart.Size, new Size(width.Value, height.Value));
			height.Value = 120;
			Ui.Call(form, "trackBarChangeHeight_Scroll", null, null);
			width.Value = 333;
			Ui.Call(form, "trackBarChangeWidth_Scroll", null, null);
			Assert.Equal(new Size(333, 120), chart.Size);
		}
	}

	[Fact]
	public void XMLFormsShowChartOneAndItsState()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Call(form, "button3_Click", null, null);
			Assert.Equal("Please first select a sample!", Assert.Single(Ui.Messages));

			Ui.Select(form, "Charts/Bar/SimpleBar");
			Chart chart = Ui.Charts(form)[0];
			Ui.Call(form, "button3_Click", null, null);
			using (FormXML2 xml2 = Ui.OpenForm<FormXML2>())
			{
				Chart copy = xml2.Controls.OfType<Chart>().Single();
				Assert.Equal(chart.SaveState(), copy.SaveState());
				Assert.Equal(Png(chart), Png(copy));
			}

			Ui.Call(form, "button2_Click", null, null);
			using (WinAppChartSerialization.Form2 xml = Ui.OpenForm<WinAppChartSerialization.Form2>())
			{
				Assert.Same(chart, xml.Controls.OfType<Chart>().Single());
				TextBox state = Ui.Get<TextBox>(xml, "textBoxXML");
				Assert.Equal(chart.SaveState(), state.Text);
				state.Text = state.Text.Replace("Monthly sales", "Edited");
				Ui.Call(xml, "buttonLoad_Click", null, null);
				Assert.Equal("Edited", chart.Title);
			}
			Assert.Equal("Monthly sales", Ui.Charts(form)[0].Title);
		}
	}

	[Fact]
	public void XMLTestRoundTripsEverySampleAndListsReadErrors()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Call(form, "buttonXMLTest_Click", null, null);
			using (FormXMLTest test = Ui.OpenForm<FormXMLTest>())
			{
				RichTextBox result = Ui.Get<RichTextBox>(test, "_richTextBoxDiffereceList");
				Ui.Call(test, "startXMLTest_Click", null, null);
				Assert.Equal("The test is done!", Assert.Single(Ui.Messages));
				Assert.Equal("", result.Text);
				Assert.Contains("3 of", Ui.Get<Label>(test, "_labelFileName").Text);

				TreeNode bar = Ui.Get<SampleTree>(form, "sampleTree2").Nodes[0].Nodes[0];
				bar.Nodes.Add(new SampleTreeNode("Missing") { FileName = "Missing", Path = "Charts/Bar/" });
				Ui.Call(test, "startXMLTest_Click", null, null);
				Assert.Contains("Charts/Bar/Missing.cs", result.Text);
				Assert.DoesNotContain("serailization", result.Text);
			}
		}
	}
}
