using System;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Messages of the chart elements.
	/// </summary>
	internal static class SR
	{
		#region Methods

		/// <summary>
		/// Message for a name that another element of the collection already has.
		/// </summary>
		/// <param name="name">The refused name.</param>
		/// <param name="collection">Name of the collection.</param>
		/// <returns>Message.</returns>
		internal static string ExceptionNameAlreadyExistsInCollection( string name, string collection )
		{
			return String.Format( CultureInfo.CurrentCulture, "A chart element with the name '{0}' already exists in collection '{1}'.", name, collection );
		}

		#endregion
	}
}
