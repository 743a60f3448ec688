using System;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting.Utilities;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Defines an element on a chart.
	/// </summary>
	abstract public class ChartElement : IChartElement, IDisposable
	{
		#region Fields

		// Reference to the parent chart area
		private IChartElement _parent = null;

		// Do not create a new instance of this object until some method uses it
		private CommonElements _common = null;
		/// <summary>
		/// Free user data. The attributes keep it out of the designer and out of chart
		/// serialization.
		/// </summary>
		private object _tag;
		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets an object that contains additional information about this chart element.
        /// </summary>
        [
        DefaultValue(null),
        Browsable(false),
        SerializationVisibility(SerializationVisibility.Hidden),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        #region Parent and common elements properties

        /// <summary>
		/// Pointer to the parent of the current chart element.
		/// </summary>
		internal virtual IChartElement Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}

		/// <summary>
		/// Reference to the common elements.
		/// </summary>
		internal CommonElements Common
		{
			get
			{
				// Taken from the parent on first read and cached. With no parent it stays null. A
				// later change of Parent does not refresh the cached value.
				if(_common == null && _parent != null)
					_common = _parent.Common;
				return _common;
			}
			set
			{
				_common = value;
			}
		}

		/// <summary>
		/// Reference to the current chart.
		/// </summary>
		internal Chart Chart
		{
			get
			{	
				// Null when no common elements can be reached through the parent chain.
				if(Common != null)
					return Common.Chart;
				return null;
			}
		}
		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Protected Constructor.
		/// </summary>
		protected ChartElement()
		{
		}

		/// <summary>
		/// Internal Constructor.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		internal ChartElement( IChartElement parent )
		{
			// Only the parent is stored here. Common is resolved from it on first use.
			_parent = parent;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Invalidates the chart.
		/// </summary>
		virtual internal void Invalidate()
		{
			// Passes the request up the parent chain. An element with no parent does nothing.
			if( _parent != null )
			{
				_parent.Invalidate();
			}
		}

		#endregion

		#region IChartElement interface implementation

		/// <summary>
		/// Pointer to the parent of the current chart element.
		/// </summary>
		IChartElement IChartElement.Parent
		{
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "Parent")]
			get
			{
				return this._parent;
			}
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "Parent")]
			set
			{
				// Goes through the virtual Parent property, so a derived override runs. The getter
				// above reads the field directly instead.
				this.Parent = value;
			}
		}

		/// <summary>
		/// Invalidates the chart.
		/// </summary>
		void IChartElement.Invalidate()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Reference to the common elements.
		/// </summary>
		CommonElements IChartElement.Common
		{
			get
			{
				return this.Common;
			}
		}

		#endregion

        //******************************************************
        //** IDisposable interface implementation
        //******************************************************

        #region IDisposable interface implementation

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        /// <param name="disposing">True if managed and native resources should be deleted.</param>
        virtual protected void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Releases the resources of the object.
        /// </summary>
        public void Dispose()
        {
            // Call worker functions and GC
            Dispose(true);
            // Dispose(bool) is empty here, and derived classes release their own resources in an
            // override.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable interface implementation

        #region Object implementation
        /// <summary>
        /// Override of string conversion.
        /// </summary>
        /// <returns>Name of the element type.</returns>
        internal virtual string ToStringInternal()
        {
            return this.GetType().Name;
        }
        /// <summary>
        /// Override of string conversion.
        /// </summary>
        /// <returns>Name of the element type.</returns>
        public override string ToString()
        {
          return this.ToStringInternal();
        }

        /// <summary>
        /// Defaults to reference equality. Derived classes change equality here, because Equals
        /// always routes through this method.
        /// </summary>
        internal virtual bool EqualsInternal(Object obj)
        {
            return base.Equals(obj);
        }
        /// <summary>
        /// Checks type and reference equality.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>Comparing result.</returns>

        public override bool Equals(Object obj)
        {
            // using sealed internal method because this method is virtual and can be overridden
            return this.EqualsInternal(obj);
        }

        // Suppressing the GetHashCode warning because
        // this type of objects should not be put into hash tables
        /// <summary>
        /// GetHashCode.
        /// </summary>
        /// <returns>Hash code.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2133:DoNotMakeHashTableItemsMutableOrPublic")]
        public override int GetHashCode()
        {
            // Object identity hash, consistent with the default reference equality.
            return base.GetHashCode();
        }
        #endregion
    }
}
