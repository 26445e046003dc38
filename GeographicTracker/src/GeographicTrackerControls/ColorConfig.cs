/*
 * Exposes display colors as properties grouped by the Category attribute, which a PropertyGrid
 * uses to sort entries into sections. The four Compass colors are not stored here: each read and
 * write goes straight to the SatelliteConfigurationControl given to the constructor. Satellite,
 * DOP and Device colors are static members of Utilities, so every instance and any other reader of
 * Utilities share them. Only the DOP and Device setters raise ColorChanged; the Compass and
 * Satellite setters change the value without any notification.
 */
using System.Windows.Forms;
using System.ComponentModel;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    public class ColorConfig
    {
        /// <summary>
        /// Raised after the new color has been stored. Handlers receive this object and the
        /// ConfigColorEnum member naming the changed color, so one handler can serve every DOP and
        /// Device property.
        /// </summary>
        public event ColorChangedEventHandler ColorChanged;

        /// <summary>
        /// Target of the four Compass properties, assigned once in the constructor. It is not
        /// checked for null, so a null control makes any Compass property throw a
        /// NullReferenceException on first access.
        /// </summary>
        private SatelliteConfigurationControl m_satConfigControl;

        public ColorConfig(SatelliteConfigurationControl satConfigControl)
        {
            m_satConfigControl = satConfigControl;
        }

        [Category("Compass")]
        public System.Drawing.Color InnerColor
        {
            // Forwards to the control, so a color changed on the control itself is returned on the
            // next read.
            get { return m_satConfigControl.CompassInnerColor; }
            set { m_satConfigControl.CompassInnerColor = value; }
        }

        [Category("Compass")]
        public System.Drawing.Color OuterColor
        {
            get { return m_satConfigControl.CompassOuterColor; }
            set { m_satConfigControl.CompassOuterColor = value; }
        }

        [Category("Compass")]
        public System.Drawing.Color InnerLineColor
        {
            get { return m_satConfigControl.CompassInnerLineColor; }
            set { m_satConfigControl.CompassInnerLineColor = value; }
        }

        [Category("Compass")]
        public System.Drawing.Color OutlineColor
        {
            get { return m_satConfigControl.CompassOutlineColor; }
            set { m_satConfigControl.CompassOutlineColor = value; }
        }

        /// <summary>
        /// Writes a static value in Utilities, so the change applies everywhere at once. No
        /// ColorChanged is raised, so subscribers are not told about it.
        /// </summary>
        [Category("Satellite")]
        public System.Drawing.Color StrongColor
        {
            get { return Utilities.StrongSatelliteColor; }
            set { Utilities.StrongSatelliteColor = value; }
        }

        [Category("Satellite")]
        public System.Drawing.Color WeakColor
        {
            get { return Utilities.WeakSatelliteColor; }
            set { Utilities.WeakSatelliteColor = value; }
        }

        [Category("DOP")]
        public System.Drawing.Color StrongValueColor
        {
            get { return Utilities.StrongDOPColor; }
            set
            {
                // The value is stored before the event is raised, so a handler that reads
                // StrongValueColor or Utilities.StrongDOPColor already sees the new color.
                Utilities.StrongDOPColor = value;
                // Skips the raise when nobody has subscribed, because invoking a null delegate
                // would throw.
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.StrongDOP);
                }
            }
        }

        [Category("DOP")]
        public System.Drawing.Color WeakValueColor
        {
            get { return Utilities.WeakDOPColor; }
            set
            {
                Utilities.WeakDOPColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.WeakDOP);
                }
            }
        }

        [Category("DOP")]
        public System.Drawing.Color MinValueColor
        {
            get { return Utilities.MinDOPColor; }
            set
            {
                Utilities.MinDOPColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.MinDOP);
                }
            }
        }

        /// <summary>
        /// Each Device setter follows the DOP pattern: store in Utilities, then report its own
        /// ConfigColorEnum member.
        /// </summary>
        [Category("Device")]
        public System.Drawing.Color ActiveDeviceColor
        {
            get { return Utilities.ActiveDeviceColor; }
            set
            {
                Utilities.ActiveDeviceColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.ActiveDevice);
                }
            }
        }

        [Category("Device")]
        public System.Drawing.Color InactiveDeviceColor
        {
            get { return Utilities.InactiveDeviceColor; }
            set
            {
                Utilities.InactiveDeviceColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.InactiveDevice);
                }
            }
        }

        [Category("Device")]
        public System.Drawing.Color CommErrorColor
        {
            get { return Utilities.CommErrorColor; }
            set
            {
                Utilities.CommErrorColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.CommError);
                }
            }
        }

        [Category("Device")]
        public System.Drawing.Color DeviceErrorColor
        {
            get { return Utilities.DeviceErrorColor; }
            set
            {
                Utilities.DeviceErrorColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.DeviceError);
                }
            }
        }

        /// <summary>
        /// Maps to Utilities.SelectedDeviceBorderColor and reports
        /// ConfigColorEnum.SelectedDeviceBorder.
        /// </summary>
        [Category("Device")]
        public System.Drawing.Color SelectedDeviceBorder
        {
            get { return Utilities.SelectedDeviceBorderColor; }
            set
            {
                Utilities.SelectedDeviceBorderColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.SelectedDeviceBorder);
                }
            }
        }

        [Category("Device")]
        public System.Drawing.Color SelectedDeviceBorderHighlight
        {
            get { return Utilities.SelectedDeviceBorderHighlightColor; }
            set
            {
                // The new value is not compared with the old one, so assigning the current color
                // still raises ColorChanged.
                Utilities.SelectedDeviceBorderHighlightColor = value;
                if (ColorChanged != null)
                {
                    ColorChanged(this, ConfigColorEnum.SelectedDeviceBorderHighlight);
                }
            }
        }
    }
}
