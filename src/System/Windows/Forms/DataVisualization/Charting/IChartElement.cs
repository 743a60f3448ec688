using System;
using System.Windows.Forms.DataVisualization.Charting.Utilities;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// An element of the chart's element tree. Invalidation and the common elements are passed
	/// along the parent chain.
	/// </summary>
	internal interface IChartElement
	{
		#region Properties

		/// <summary>
		/// Parent of the element.
		/// </summary>
		IChartElement Parent { get; set; }

		/// <summary>
		/// Common elements of the chart that the element belongs to.
		/// </summary>
		CommonElements Common { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Invalidates the chart.
		/// </summary>
		void Invalidate();

		#endregion
	}
}
