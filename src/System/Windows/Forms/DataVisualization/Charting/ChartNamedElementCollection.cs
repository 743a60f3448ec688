using System;
using System.Collections.ObjectModel;
using System.Windows.Forms.DataVisualization.Charting.Utilities;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Collection of named chart elements of one chart. It is the parent of its elements and keeps
	/// their names unique.
	/// </summary>
	/// <typeparam name="T">Type of the elements.</typeparam>
	public class ChartNamedElementCollection<T> : Collection<T>, IChartElement, INameController
		where T : ChartNamedElement
	{
		#region Fields

		// The chart that the collection belongs to
		private Chart _chart;

		#endregion

		#region Events

		/// <summary>
		/// Raised before an element of the collection is renamed.
		/// </summary>
		public event EventHandler<NameReferenceChangedEventArgs> NameReferenceChanging;

		/// <summary>
		/// Raised after an element of the collection has been renamed.
		/// </summary>
		public event EventHandler<NameReferenceChangedEventArgs> NameReferenceChanged;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="chart">The chart that the collection belongs to.</param>
		public ChartNamedElementCollection( Chart chart )
		{
			_chart = chart;
		}

		#endregion

		#region Collection overrides

		/// <summary>
		/// Adds an element whose name is free and becomes its parent.
		/// </summary>
		/// <param name="index">Position of the element.</param>
		/// <param name="item">The element.</param>
		protected override void InsertItem( int index, T item )
		{
			if( !IsUniqueName( item.Name ) )
			{
				throw( new ArgumentException( SR.ExceptionNameAlreadyExistsInCollection( item.Name, GetType().Name ) ) );
			}
			item.Parent = this;
			base.InsertItem( index, item );
		}

		/// <summary>
		/// Removes an element and clears its parent.
		/// </summary>
		/// <param name="index">Position of the element.</param>
		protected override void RemoveItem( int index )
		{
			this[ index ].Parent = null;
			base.RemoveItem( index );
		}

		/// <summary>
		/// Removes all elements and clears their parent.
		/// </summary>
		protected override void ClearItems()
		{
			foreach( T item in this )
			{
				item.Parent = null;
			}
			base.ClearItems();
		}

		#endregion

		#region INameController interface implementation

		/// <summary>
		/// Checks that no element of the collection has the name.
		/// </summary>
		/// <param name="name">Name to check.</param>
		/// <returns>True when the name is free.</returns>
		public bool IsUniqueName( string name )
		{
			foreach( T item in this )
			{
				if( item.Name == name )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Raises NameReferenceChanging.
		/// </summary>
		/// <param name="e">Element, old name and new name.</param>
		void INameController.OnNameReferenceChanging( NameReferenceChangedEventArgs e )
		{
			if( NameReferenceChanging != null )
			{
				NameReferenceChanging( this, e );
			}
		}

		/// <summary>
		/// Raises NameReferenceChanged.
		/// </summary>
		/// <param name="e">Element, old name and new name.</param>
		void INameController.OnNameReferenceChanged( NameReferenceChangedEventArgs e )
		{
			if( NameReferenceChanged != null )
			{
				NameReferenceChanged( this, e );
			}
		}

		#endregion

		#region IChartElement interface implementation

		/// <summary>
		/// The collection hangs from the chart, which is no chart element, so it has no parent.
		/// </summary>
		IChartElement IChartElement.Parent
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Common elements of the chart.
		/// </summary>
		CommonElements IChartElement.Common
		{
			get
			{
				return _chart.CommonElements;
			}
		}

		/// <summary>
		/// Asks the chart to repaint.
		/// </summary>
		void IChartElement.Invalidate()
		{
			_chart.Invalidate();
		}

		#endregion
	}
}
