/*
 * Drives the main form's tools: the icons that copy the code and show help, printing the code box
 * to a PDF printer and reading the PDF back, the track bars that resize the first chart, the two
 * XML forms, and the XML round trip over all samples. Forms that a handler opens are found with
 * Ui.OpenForm as the last open form of their type. Message boxes are read from Ui.Messages.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using dotnetChartingSamples;
using Xunit;

public class ToolTests
{
	/// <summary>
	/// Two charts give equal bytes only when they draw the same pixels at the same size.
	/// </summary>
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
			// The point at x 40 is taken to hit the copy icon, and the point at x 10 the help
			// icon.
			Ui.Call(form, "TabIcons_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
			Assert.Equal(File.ReadAllText("CSharp/Charts/Bar/SimpleBar.cs"), Clipboard.GetText());
			Ui.Call(form, "TabIcons_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
			Assert.StartsWith(".netCHARTING Winforms Sample Help", Assert.Single(Ui.Messages));
		}
	}

	static string Run(string program, string arguments)
	{
		// Standard output is read to its end before WaitForExit, so the child cannot block on a
		// full pipe.
		Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	[Fact]
	public void PrintingLongCodeGivesEveryLineOnSeveralPages()
	{
		using (FormTest form = Ui.Open())
		{
			RichTextBox code = Ui.Get<RichTextBox>(form, "richTextBoxCode");
			// The box gets 151 lines, and the last one has no line break after it.
			code.Text = string.Concat(Enumerable.Range(1, 150).Select(i => "// printed line " + i + "\n")) + "// LAST LINE";
			// The default printer is the CUPS-PDF printer, which writes each job to $HOME/PDF.
			DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
			// Starting one second back still accepts a PDF whose timestamp is rounded down to the
			// second.
			DateTime start = DateTime.Now.AddSeconds(-1);
			Ui.Get<PrintDocument>(form, "printDocument1").Print();
			FileInfo pdf = null;
			for (int wait = 0; wait < 60 && pdf == null; wait++)
			{
				Thread.Sleep(1000);
				// A file counts only once pdfinfo reports a page count, so a PDF still being
				// written is not taken. The loop waits at most 60 seconds.
				pdf = folder.GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime >= start && Run("pdfinfo", "\"" + f.FullName + "\"").Contains("Pages:"));
			}
			Assert.NotNull(pdf);
			// The number follows the six characters of "Pages:". int.Parse accepts the leading
			// spaces.
			Assert.InRange(int.Parse(Run("pdfinfo", "\"" + pdf.FullName + "\"").Split('\n').Single(l => l.StartsWith("Pages:")).Substring(6)), 2, 10);
			// Splitting on form feeds as well as newlines drops the page breaks. The printed lines
			// must then match the box line for line, with none lost or repeated across pages.
			string[] printed = Run("pdftotext", "\"" + pdf.FullName + "\" -").Split('\n', '\f').Select(l => l.Trim()).Where(l => l != "").ToArray();
			Assert.Equal(code.Lines, printed);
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
			// Setting Value does not raise Scroll, so the handlers are called directly.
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
			// With no sample selected, one message is expected and no form opens.
			Ui.Call(form, "button3_Click", null, null);
			Assert.Equal("Please first select a sample!", Assert.Single(Ui.Messages));

			Ui.Select(form, "Charts/Bar/SimpleBar");
			Chart chart = Ui.Charts(form)[0];
			Ui.Call(form, "button3_Click", null, null);
			using (FormXML2 xml2 = Ui.OpenForm<FormXML2>())
			{
				Chart copy = xml2.Controls.OfType<Chart>().Single();
				Assert.Equal(chart.SaveState(), copy.SaveState());
				// FormXML2 rebuilds its chart from the saved state, so both the state and the
				// image must match.
				Assert.Equal(Png(chart), Png(copy));
			}

			Ui.Call(form, "button2_Click", null, null);
			using (WinAppChartSerialization.Form2 xml = Ui.OpenForm<WinAppChartSerialization.Form2>())
			{
				// Form2 takes over the very chart instance rather than a copy.
				Assert.Same(chart, xml.Controls.OfType<Chart>().Single());
				TextBox state = Ui.Get<TextBox>(xml, "textBoxXML");
				Assert.Equal(chart.SaveState(), state.Text);
				state.Text = state.Text.Replace("Monthly sales", "Edited");
				// The edited XML is loaded back into that same chart.
				Ui.Call(xml, "buttonLoad_Click", null, null);
				Assert.Equal("Edited", chart.Title);
			}
			// Once Form2 is closed, the panel's first chart is expected to carry the original
			// title, not the edited one.
			Assert.Equal("Monthly sales", Ui.Charts(form)[0].Title);
		}
	}

	[Fact]
	public void XMLTestRoundTripsEverySampleAndListsReadAndCompileErrors()
	{
		using (FormTest form = Ui.Open())
		{
			Ui.Call(form, "buttonXMLTest_Click", null, null);
			using (FormXMLTest test = Ui.OpenForm<FormXMLTest>())
			{
				RichTextBox result = Ui.Get<RichTextBox>(test, "_richTextBoxDifferenceList");
				Ui.Call(test, "startXMLTest_Click", null, null);
				Assert.Equal("The test is done!", Assert.Single(Ui.Messages));
				Assert.Equal("", result.Text);
				// The progress label counts the three samples.
				Assert.Contains("3 of", Ui.Get<Label>(test, "_labelFileName").Text);

				TreeNode bar = Ui.Get<SampleTree>(form, "sampleTree2").Nodes[0].Nodes[0];
				// A node whose file does not exist is expected to be listed by its path.
				bar.Nodes.Add(new SampleTreeNode("Missing") { FileName = "Missing", Path = "Charts/Bar/" });
				// A file whose class is named otherwise is listed, not compared with the last chart.
				File.Copy("CSharp/Charts/Bar/SimpleBar.cs", "CSharp/Charts/Bar/Renamed.cs", true);
				bar.Nodes.Add(new SampleTreeNode("Renamed") { FileName = "Renamed", Path = "Charts/Bar/" });
				Ui.Call(test, "startXMLTest_Click", null, null);
				File.Delete("CSharp/Charts/Bar/Renamed.cs");
				Assert.Contains("Charts/Bar/Missing.cs", result.Text);
				// The entry is expected to show the file path, a dashed separator, and then the
				// error on the next line.
				Assert.Contains("Charts/Bar/Renamed.cs ------------------\nCan not create instance form dotnetChartingSamples.Renamed", result.Text);
				Assert.DoesNotContain("serailization", result.Text);
			}
		}
	}
}
