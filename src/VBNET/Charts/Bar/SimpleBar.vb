Imports dotnetCHARTING.WinForms

' One bar chart of monthly sales.
Public Class SimpleBar
	Public Sub CreateChart(ByVal chart As Chart)
		chart.Title = "Monthly sales"
		chart.Values = New Double() {12, 30, 18, 25}
	End Sub
End Class
