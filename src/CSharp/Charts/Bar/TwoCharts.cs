using dotnetCHARTING.WinForms;

/// <summary>
/// Two bar charts, one above the other.
/// </summary>
public class TwoCharts
{
	public void CreateChart(Chart chart1, Chart chart2)
	{
		chart1.Title = "Income";
		chart1.Values = new double[] { 40, 55, 70 };
		chart2.Title = "Costs";
		chart2.Values = new double[] { 35, 20, 45 };
	}
}
