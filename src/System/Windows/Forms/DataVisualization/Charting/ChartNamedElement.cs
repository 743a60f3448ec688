using System;
using System.ComponentModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Base class for the named chart elements like Legend, ChartArea, Series etc.
	/// </summary>
	abstract public class ChartNamedElement : ChartElement
	{
		#region Fields

		// Chart element name
		private string _name = String.Empty;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the chart area element.
		/// </summary>
		[
		DefaultValue( "" )
		]
		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Assigning the current name does nothing: no uniqueness check, no events and no
				// invalidation.
				if( _name != value )
				{
					// Uniqueness is enforced only when the parent is an INameController. Otherwise
					// any name is accepted, duplicates included.
					if( Parent is INameController )
					{
						INameController nameController = Parent as INameController;
					
						// Check if the name is unique
						if( !nameController.IsUniqueName( value ) )
						{
							// Throwing here leaves the old name in place and raises no events.
							throw( new ArgumentException( SR.ExceptionNameAlreadyExistsInCollection( value, nameController.GetType().Name ) ) );
						}

						// The same args, holding the old and new name, go to both events. Changing
						// fires before the field is set and Changed fires after.
						NameReferenceChangedEventArgs args = new NameReferenceChangedEventArgs( this, _name, value );

						// Call event notification
						nameController.OnNameReferenceChanging( args );

						// Set new name
						_name = value;

						// Call event notification
						nameController.OnNameReferenceChanged( args );
					}
					else
					{
						_name = value;
					}

					// Invalidate
					this.Invalidate();
				}
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Protected default constructor.
		/// </summary>
		protected ChartNamedElement()
		{
		}

		/// <summary>
		/// Protected constructor with name parameter.
		/// </summary>
		/// <param name="name">Element name.</param>
		protected ChartNamedElement( string name )
			: base()
		{
			// Constructors set the field directly, skipping the uniqueness check and the events.
			_name = name;
		}

		/// <summary>
		/// Internal constructor with parent and name parameter.
		/// </summary>
		/// <param name="parent">Element parent.</param>
		/// <param name="name">Element name.</param>
		internal ChartNamedElement( IChartElement parent, string name )
			: base( parent )
		{
			_name = name;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns name of chart element type.
		/// </summary>
		/// <returns>Name.</returns>
		internal override string ToStringInternal()
		{
			// ToString() method is overloaded, retrieve class name using .Net Reflection method
			string className = this.GetType().Name;

			// return class name and name property value
			if( !string.IsNullOrEmpty( _name ) )
			{
				// For example "Series-Series1". A null or empty name gives the class name alone.
				return className + '-' + _name;
			}
			else
			{
				return className;
			}
		}
		#endregion
	}
}
