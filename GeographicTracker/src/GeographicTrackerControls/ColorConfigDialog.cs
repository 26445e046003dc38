/*
 * Shows a ColorConfig built from a satellite configuration control in a property grid and passes
 * that object's ColorChanged notifications on to the dialog's own subscribers, keeping the
 * original sender and color.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeographicTrackerLibrary;


namespace GeographicTrackerControls
{
	public partial class ColorConfigDialog : Form
	{
		/// <summary>
		/// Holds the combined subscriber list for ColorChanged and is null when there are none.
		/// </summary>
		private ColorChangedEventHandler mFireColorChanged;
		private ColorConfig m_colorConfig;

		public event ColorChangedEventHandler ColorChanged
		{
			add
			{
				this.mFireColorChanged = (ColorChangedEventHandler) Delegate.Combine(this.mFireColorChanged, value);
			}
			remove
			{
				this.mFireColorChanged = (ColorChangedEventHandler) Delegate.Remove(this.mFireColorChanged, value);
			}
		}


		#region Construction, Destruction, Initialization

		public ColorConfigDialog(SatelliteConfigurationControl satConfigControl)
		{
			InitializeComponent();

			m_colorConfig = new ColorConfig(satConfigControl);
			m_colorConfig.ColorChanged += new ColorChangedEventHandler(m_colorConfig_ColorChanged);
			m_propGrid.SelectedObject = m_colorConfig;
		}

		#endregion

		#region Coding

		/// <summary>
		/// Forwards the ColorConfig's sender unchanged and does nothing when no one has subscribed.
		/// </summary>
		public void m_colorConfig_ColorChanged(object sender, ConfigColorEnum color)
		{
			if (mFireColorChanged != null)
			{
				mFireColorChanged(sender, color);
			}
		}
		#endregion

		#region Properties
		
		public ColorConfig Colors
		{
			get { return m_colorConfig; }
		}

		#endregion		// Properties
	}
}
