using System;

namespace System.Windows.Forms.DataVisualization.Charting.Utilities
{
	/// <summary>
	/// What the elements of one chart share. Each chart makes one for its elements.
	/// </summary>
	internal class CommonElements
	{
		#region Fields

		private Chart _chart;

		#endregion

		#region Properties

		/// <summary>
		/// The chart that the elements belong to.
		/// </summary>
		internal Chart Chart
		{
			get
			{
				return _chart;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="chart">The chart that the elements belong to.</param>
		internal CommonElements( Chart chart )
		{
			_chart = chart;
		}

		#endregion
	}
}
