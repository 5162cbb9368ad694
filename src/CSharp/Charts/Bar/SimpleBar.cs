using dotnetCHARTING.WinForms;

/// <summary>
/// One bar chart of monthly sales.
/// </summary>
public class SimpleBar
{
	public void CreateChart(Chart chart)
	{
		chart.Title = "Monthly sales";
		chart.Values = new double[] { 12, 30, 18, 25 };
	}
}
