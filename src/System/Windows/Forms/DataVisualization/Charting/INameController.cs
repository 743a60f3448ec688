using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Keeps the names of its chart elements unique and hears of their renaming.
	/// </summary>
	internal interface INameController
	{
		#region Methods

		/// <summary>
		/// Checks that no element of the controller has the name.
		/// </summary>
		/// <param name="name">Name to check.</param>
		/// <returns>True when the name is free.</returns>
		bool IsUniqueName( string name );

		/// <summary>
		/// Called before an element's name changes.
		/// </summary>
		/// <param name="e">Element, old name and new name.</param>
		void OnNameReferenceChanging( NameReferenceChangedEventArgs e );

		/// <summary>
		/// Called after an element's name has changed.
		/// </summary>
		/// <param name="e">Element, old name and new name.</param>
		void OnNameReferenceChanged( NameReferenceChangedEventArgs e );

		#endregion
	}
}
