/*
 * Edits the application's shared Utilities.Settings through a modal Preferences form. The
 * constructor fills the lists once, Load copies the current settings into the controls, and OK
 * copies the controls back into the same settings before closing with DialogResult.OK. Cancel only
 * sets DialogResult.Cancel, so any edits are dropped and the settings stay as they were. Changing
 * the time mode enables or disables the UTC offset controls, and changing the geodetic format
 * refreshes the example shown under it.
 */
using System;
using System.Windows.Forms;

using GeographicTrackerLibrary;
using GeoTrackNET;

namespace GeographicTracker
{
    public partial class PreferencesDialog : Form
    {
        public PreferencesDialog()
        {
            InitializeComponent();
            Utilities.PopulateComboBox(this.m_elevationUnitsComboBox, typeof(GPSDistanceUnits));
            Utilities.PopulateComboBox(this.m_speedUnitsComboBox, typeof(SpeedUnitsEnum));
            Utilities.PopulateComboBox(this.m_headingComboBox, typeof(HeadingSettingEnum));
            Utilities.PopulateComboBox(this.m_timeComboBox, typeof(TimeSettingEnum));

            // Adds 25 boxed ints, -12 through 12; DisplaySystemSettings later selects one of them
            // by value.
            for (int i = -12; i <= 12; i++)
                m_offsetHoursComboBox.Items.Add(i);

            // Keeps the example in step with the format control before any FormatChanged event
            // fires.
            m_geodeticExample.Format = m_geodeticFormatControl.LatFormat;
            // Default log type, which stays in place when the stored LogType matches neither case
            // in DisplaySystemSettings.
            this.m_overwriteRadioButton.Checked = true;
        }

        #region OK, Cancel, and Help
        private void m_okButton_Click(object sender, EventArgs e)
        {
            // Settings are written before DialogResult is set, because setting DialogResult closes
            // a modal form.
            UpdateSystemSettings();
            this.DialogResult = DialogResult.OK;
        }

        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_helpButton_Click(object sender, EventArgs e)
        {
            Utilities.OpenHelp(string.Empty);
        }
        #endregion

        private void m_timeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The index check keeps the cast from running when nothing is selected. The offset
            // only applies in Local mode, where UTC time + offset = local time.
            if ((m_timeComboBox.SelectedIndex != -1) && ((TimeSettingEnum)m_timeComboBox.SelectedValue == TimeSettingEnum.Local))
            {
                m_offsetHoursLabel.Enabled = true;
                m_offsetHoursComboBox.Enabled = true;
            }
            else
            {
                m_offsetHoursLabel.Enabled = false;
                m_offsetHoursComboBox.Enabled = false;
            }
        }

        private void m_geodeticFormatControl_FormatChanged(object sender, EventArgs e)
        {
            // The example always previews the latitude format, even though OK saves both the
            // latitude and longitude formats.
            m_geodeticExample.Format = m_geodeticFormatControl.LatFormat;
        }

        #region USERPROPERTY Handling
        /// <summary>
        /// The enum settings are cast to int to match the values the lists were filled with in the
        /// constructor. Setting the time list raises SelectedValueChanged, which enables the offset
        /// controls for Local mode before the offset is selected.
        /// </summary>
        public void DisplaySystemSettings()
        {
            m_geodeticFormatControl.LatFormat = Utilities.Settings.LatFormat;
            m_elevationUnitsComboBox.SelectedValue = (int)Utilities.Settings.ElevationUnits;
            m_speedUnitsComboBox.SelectedValue = (int)Utilities.Settings.SpeedUnits;
            m_headingComboBox.SelectedValue = (int)Utilities.Settings.HeadingSetting;
            m_timeComboBox.SelectedValue = (int)Utilities.Settings.TimeSetting;
            m_offsetHoursComboBox.SelectedItem = Utilities.Settings.UTCOffset;
            m_minimizeCheckBox.Checked = Utilities.Settings.MinimizeAtStartup;
            m_autoGenerateNameCheckbox.Checked = Utilities.Settings.AutoGeneratePathNames;
            switch (Utilities.Settings.LogType)
            {
                case LogTypeEnum.OVERWRITE:
                    m_overwriteRadioButton.Checked = true;
                    break;
                case LogTypeEnum.TIMESTAMP:
                    m_timestampRadioButton.Checked = true;
                    break;
            }
        }

        public void UpdateSystemSettings()
        {
            Utilities.Settings.LatFormat = m_geodeticFormatControl.LatFormat;
            Utilities.Settings.LonFormat = m_geodeticFormatControl.LonFormat;
            Utilities.Settings.ElevationUnits = (GPSDistanceUnits)m_elevationUnitsComboBox.SelectedValue;
            Utilities.Settings.SpeedUnits = (SpeedUnitsEnum)m_speedUnitsComboBox.SelectedValue;
            Utilities.Settings.HeadingSetting = (HeadingSettingEnum)m_headingComboBox.SelectedValue;
            Utilities.Settings.TimeSetting = (TimeSettingEnum)m_timeComboBox.SelectedValue;
            // Convert.ToInt32 turns a null SelectedItem into 0, so having no offset selected saves
            // an offset of zero.
            Utilities.Settings.UTCOffset = Convert.ToInt32(m_offsetHoursComboBox.SelectedItem);
            Utilities.Settings.MinimizeAtStartup = m_minimizeCheckBox.Checked;
            Utilities.Settings.AutoGeneratePathNames = m_autoGenerateNameCheckbox.Checked;
            // When neither radio button is checked, the stored LogType is left unchanged.
            if (m_overwriteRadioButton.Checked)
                Utilities.Settings.LogType = LogTypeEnum.OVERWRITE;
            else if (m_timestampRadioButton.Checked)
                Utilities.Settings.LogType = LogTypeEnum.TIMESTAMP;
        }
        #endregion

        private void PreferencesDialog_Load(object sender, EventArgs e)
        {
            DisplaySystemSettings();
        }
    }
}
