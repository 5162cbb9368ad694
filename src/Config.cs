/*
 * Holds shared static settings: relative folder paths and default chart width and height.
 */
namespace dotnetChartingSamples {
	class Config {
		public Config() {
		}

		internal	static		string	DatabasePath	= "Database/";		
		internal	static		string	ImagePath		= "Images/";		
		/// <summary>
		/// These fields are mutable statics, so a change is seen by every later reader.
		/// </summary>
		internal	static		int		WidthChart1	= 500;
		internal	static		int		HeightChart1	= 300;

	}
}
