// Stand-in for the chart control, whose drawing, series and axes this project does not hold: a
// plain Control that keeps the common elements of its chart elements.
using System;
using System.Windows.Forms.DataVisualization.Charting.Utilities;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// The chart control.
	/// </summary>
	public class Chart : Control
	{
		#region Fields

		private CommonElements _common;

		#endregion

		#region Properties

		/// <summary>
		/// Common elements of the chart's elements.
		/// </summary>
		internal CommonElements CommonElements
		{
			get
			{
				return _common;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public Chart()
		{
			_common = new CommonElements( this );
		}

		#endregion
	}
}
