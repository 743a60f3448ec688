using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// How a property is written when the chart is serialized.
	/// </summary>
	public enum SerializationVisibility
	{
		/// <summary>
		/// The property is not serialized.
		/// </summary>
		Hidden
	}

	/// <summary>
	/// Sets how a property is written when the chart is serialized.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property )]
	public sealed class SerializationVisibilityAttribute : Attribute
	{
		#region Fields

		private SerializationVisibility _visibility;

		#endregion

		#region Properties

		/// <summary>
		/// How the property is serialized.
		/// </summary>
		public SerializationVisibility Visibility
		{
			get
			{
				return _visibility;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="visibility">How the property is serialized.</param>
		public SerializationVisibilityAttribute( SerializationVisibility visibility )
		{
			_visibility = visibility;
		}

		#endregion
	}
}
