using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Data of the renaming of a chart element.
	/// </summary>
	public class NameReferenceChangedEventArgs : EventArgs
	{
		#region Fields

		private ChartNamedElement _element;
		private string _oldName;
		private string _newName;

		#endregion

		#region Properties

		/// <summary>
		/// The renamed element.
		/// </summary>
		public ChartNamedElement Element
		{
			get
			{
				return _element;
			}
		}

		/// <summary>
		/// Name of the element before the change.
		/// </summary>
		public string OldName
		{
			get
			{
				return _oldName;
			}
		}

		/// <summary>
		/// Name of the element after the change.
		/// </summary>
		public string NewName
		{
			get
			{
				return _newName;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="element">The renamed element.</param>
		/// <param name="oldName">Old name.</param>
		/// <param name="newName">New name.</param>
		public NameReferenceChangedEventArgs( ChartNamedElement element, string oldName, string newName )
		{
			_element = element;
			_oldName = oldName;
			_newName = newName;
		}

		#endregion
	}
}
