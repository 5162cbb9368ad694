Imports dotnetCHARTING.WinForms

' Two bar charts, one above the other.
Public Class TwoCharts
	Public Sub CreateChart(ByVal chart1 As Chart, ByVal chart2 As Chart)
		chart1.Title = "Income"
		chart1.Values = New Double() {40, 55, 70}
		chart2.Title = "Costs"
		chart2.Values = New Double() {35, 20, 45}
	End Sub
End Class
