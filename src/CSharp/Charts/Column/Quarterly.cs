using dotnetCHARTING.WinForms;

/// <summary>
/// Quarterly results, written in C# only.
/// </summary>
public class Quarterly
{
	public void CreateChart(Chart chart)
	{
		chart.Title = "Quarterly results";
		chart.Values = new double[] { 8, 14, 11, 19 };
	}
}
