using System.Linq;
using System.Windows.Forms;
using dotnetChartingSamples;
using Xunit;

public class BrowserTests
{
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
			Assert.Equal(new[] { 2, 3, 4 }, new[] { charts.Nodes[0].Nodes[0].ImageIndex, charts.Nodes[0].Nodes[1].ImageIndex, charts.Nodes[1].Nodes[0].ImageIndex });
			Assert.Equal(5, tree.ImageList.Images.Count);
		}
	}
}
