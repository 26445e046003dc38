/*
 * Wraps five image buttons in a tool strip and keeps Play, Pause and Stop consistent through a
 * single method, SetPollingState. The public Play, Pause and Stop let the owner mirror a device's
 * state without raising events. The click handlers apply the same state first and then raise the
 * matching event, so a handler reading PlayPressed or PausePressed sees the new state. Record
 * toggles its own checked state before raising RecordChanged, and Settings only raises its event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Play, Pause, Stop, Record and Settings buttons for one device. Play and Pause stay pressed
    /// to show the polling state; Record stays pressed while logging.
    /// </summary>
    public class DeviceButtonBar : UserControl
    {
        #region [ Member Variables ]

        private TransparentToolStrip m_toolStrip;
        private ToolStripButton m_playButton;
        private ToolStripButton m_pauseButton;
        private ToolStripButton m_stopButton;
        private ToolStripButton m_recordButton;
        private ToolStripButton m_settingsButton;

        #endregion

        #region [ Events ]

        public event EventHandler PlayClicked;
        public event EventHandler PauseClicked;
        public event EventHandler StopClicked;
        public event EventHandler RecordChanged;
        public event EventHandler SettingsClicked;

        #endregion

        #region [ Constructors ]

        public DeviceButtonBar()
        {
            InitializeComponent();
            // Starts in the stopped state: Play and Pause are unchecked, and Pause and Stop are
            // disabled.
            Stop();
        }

        #endregion

        #region [ Properties ]

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PlayPressed
        {
            get { return m_playButton.Checked; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PausePressed
        {
            get { return m_pauseButton.Checked; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RecordPressed
        {
            get { return m_recordButton.Checked; }
        }

        #endregion

        #region [ Methods ]

        // These set the buttons only; no event is raised.
        public void Play()
        {
            SetPollingState(true, false);
        }

        /// <summary>
        /// Paused counts as playing with Pause pressed, so Play stays pressed.
        /// </summary>
        public void Pause()
        {
            SetPollingState(true, true);
        }

        public void Stop()
        {
            SetPollingState(false, false);
        }

        public void StopRecording()
        {
            m_recordButton.Checked = false;
        }

        /// <summary>
        /// Resulting states: Play() leaves Play checked with Pause and Stop enabled. Pause() leaves
        /// Play and Pause checked, with Pause disabled and Stop enabled. Stop() leaves nothing
        /// checked, with Pause and Stop disabled. Play is never disabled.
        /// </summary>
        private void SetPollingState(bool playing, bool paused)
        {
            m_playButton.Checked = playing;
            m_pauseButton.Checked = paused;
            // Pause only applies while polling runs; Play also resumes a paused device.
            m_pauseButton.Enabled = playing && !paused;
            m_stopButton.Enabled = playing;
        }

        private void m_playButton_Click(object sender, EventArgs e)
        {
            // Play stays enabled while playing, so a second click raises PlayClicked again.
            Play();
            if (PlayClicked != null)
                PlayClicked(this, e);
        }

        private void m_pauseButton_Click(object sender, EventArgs e)
        {
            Pause();
            if (PauseClicked != null)
                PauseClicked(this, e);
        }

        private void m_stopButton_Click(object sender, EventArgs e)
        {
            Stop();
            if (StopClicked != null)
                StopClicked(this, e);
        }

        private void m_recordButton_Click(object sender, EventArgs e)
        {
            // Toggled here by hand, so RecordPressed already holds the new state when
            // RecordChanged is raised.
            m_recordButton.Checked = !m_recordButton.Checked;
            if (RecordChanged != null)
                RecordChanged(this, e);
        }

        private void m_settingsButton_Click(object sender, EventArgs e)
        {
            // Settings has no checked state and only forwards the click.
            if (SettingsClicked != null)
                SettingsClicked(this, e);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceButtonBar));
            m_toolStrip = new TransparentToolStrip();
            m_playButton = new ToolStripButton();
            m_pauseButton = new ToolStripButton();
            m_stopButton = new ToolStripButton();
            m_recordButton = new ToolStripButton();
            m_settingsButton = new ToolStripButton();
            m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            m_toolStrip.CanOverflow = false;
            m_toolStrip.Dock = DockStyle.Fill;
            m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_toolStrip.Items.AddRange(new ToolStripItem[] { m_playButton, m_pauseButton, m_stopButton, m_recordButton, m_settingsButton });
            m_toolStrip.Location = new Point(0, 0);
            m_toolStrip.Name = "m_toolStrip";
            m_toolStrip.Size = new Size(166, 39);
            m_toolStrip.TabIndex = 0;
            // 
            // buttons
            // 
            InitializeButton(m_playButton, resources, "m_playButton", "Play", new EventHandler(m_playButton_Click));
            InitializeButton(m_pauseButton, resources, "m_pauseButton", "Pause", new EventHandler(m_pauseButton_Click));
            InitializeButton(m_stopButton, resources, "m_stopButton", "Stop", new EventHandler(m_stopButton_Click));
            InitializeButton(m_recordButton, resources, "m_recordButton", "Record", new EventHandler(m_recordButton_Click));
            InitializeButton(m_settingsButton, resources, "m_settingsButton", "Settings", new EventHandler(m_settingsButton_Click));
            // 
            // DeviceButtonBar
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(m_toolStrip);
            this.Name = "DeviceButtonBar";
            this.Size = new Size(166, 39);
            m_toolStrip.ResumeLayout(false);
            m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static void InitializeButton(ToolStripButton button, ComponentResourceManager resources, string name, string toolTip, EventHandler click)
        {
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Each image is read from the resources under the button's name plus ".Image", for
            // example "m_playButton.Image".
            button.Image = (Image)resources.GetObject(name + ".Image");
            button.ImageScaling = ToolStripItemImageScaling.None;
            // Magenta pixels in the images are drawn transparent.
            button.ImageTransparentColor = Color.Magenta;
            button.Margin = new Padding(0);
            button.Name = name;
            button.Size = new Size(32, 35);
            button.ToolTipText = toolTip;
            button.Click += click;
        }

        #endregion
    }
}
