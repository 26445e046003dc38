/*
 * Edits a latitude/longitude format in which the AngleFormatComboBox holds the format state. Each
 * edit control's change handler writes its value into that combo box and then raises
 * FormatChanged. The property getters read from the combo box, but the setters set the edit
 * control, so a value travels through that control's handler. As a result, setting a property
 * raises FormatChanged only when the control's value actually changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Chooses the latitude/longitude format: the angle format, decimal places, hemisphere
    /// designator, designator space and symbols. LatFormat and LonFormat come from the
    /// AngleFormatComboBox; every change raises FormatChanged.
    /// </summary>
    public class GeodeticFormatControl : UserControl
    {
        #region [ Member Variables ]

        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_formatLabel;
        private AngleFormatComboBox m_formatComboBox;
        private Label m_precisionLabel;
        private NumericUpDown m_precisionUpDown;
        private Label m_designatorLabel;
        private ComboBox m_designatorComboBox;
        private CheckBox m_spaceCheckBox;
        private CheckBox m_symbolsCheckBox;

        #endregion

        #region [ Events ]

        public event EventHandler FormatChanged;

        #endregion

        #region [ Constructors ]

        public GeodeticFormatControl()
        {
            InitializeComponent();

            // Items follow the order of AngleFormatComboBox.Designator, so an index is a value.
            m_designatorComboBox.Items.AddRange(new object[] { "Sign prefix (+/-)", "Hemisphere letter prefix", "Hemisphere letter suffix", "None" });
            // Starts the list at the combo box's own designator; the handler this raises writes
            // the same value back.
            m_designatorComboBox.SelectedIndex = (int)m_formatComboBox.HemiDesignator;
        }

        #endregion

        #region [ Properties ]

        public int DecimalPrecision
        {
            get { return m_formatComboBox.DecimalPrecision; }
            // The up-down's range is 0 to 8, and NumericUpDown throws ArgumentOutOfRangeException
            // outside it; for example, 3 reaches the combo box through the ValueChanged handler.
            set { m_precisionUpDown.Value = value; }
        }

        public AngleFormatComboBox.Designator HemiDesignator
        {
            get { return m_formatComboBox.HemiDesignator; }
            // The enum value serves as the item index, so it must be one of the four items.
            set { m_designatorComboBox.SelectedIndex = (int)value; }
        }

        public bool Space
        {
            get { return m_formatComboBox.DesignatorSpace; }
            set { m_spaceCheckBox.Checked = value; }
        }

        public bool Symbols
        {
            get { return m_formatComboBox.DisplaySymbols; }
            set { m_symbolsCheckBox.Checked = value; }
        }

        /// <summary>
        /// Setting selects the listed format with the same format strings and takes over the
        /// value's decimal places, designator, space and symbols; N/S and E/W designators both
        /// become the letter designators.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyFormat LatFormat
        {
            get
            {
                return m_formatComboBox.LatFormat;
            }
            set
            {
                // If several items match, the last one is selected; if none match, the current
                // selection is kept.
                foreach (MyFormat format in m_formatComboBox.Items)
                {
                    if (format.FormattingEqual(value))
                        m_formatComboBox.SelectedItem = format;
                }

                // Each assignment goes through its edit control, so the combo box takes the value
                // and FormatChanged is raised if it changed.
                DecimalPrecision = value.DecimalPrecision;
                Space = value.DesignatorSpace;
                Symbols = value.DisplaySymbols;

                // Folds the MyFormat designators into four choices: N/S and E/W share the letter
                // options, and any other value becomes None.
                switch (value.Designator)
                {
                    case MyFormat.HemiDesignator.SignPrefix:
                        HemiDesignator = AngleFormatComboBox.Designator.SignPrefix;
                        break;
                    case MyFormat.HemiDesignator.NSPrefix:
                    case MyFormat.HemiDesignator.EWPrefix:
                        HemiDesignator = AngleFormatComboBox.Designator.LetterPrefix;
                        break;
                    case MyFormat.HemiDesignator.NSSuffix:
                    case MyFormat.HemiDesignator.EWSuffix:
                        HemiDesignator = AngleFormatComboBox.Designator.LetterSuffix;
                        break;
                    default:
                        HemiDesignator = AngleFormatComboBox.Designator.None;
                        break;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyFormat LonFormat
        {
            // Read-only; it is whatever the combo box reports for the current settings.
            get { return m_formatComboBox.LonFormat; }
        }

        #endregion

        #region [ Methods ]

        private void OnFormatChanged()
        {
            // The check skips raising when nobody has subscribed.
            if (FormatChanged != null)
                FormatChanged(this, EventArgs.Empty);
        }

        private void m_formatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnFormatChanged();
        }

        private void m_precisionUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The up-down shows no decimal places, so its value is whole and the cast loses
            // nothing.
            m_formatComboBox.DecimalPrecision = (int)m_precisionUpDown.Value;
            OnFormatChanged();
        }

        private void m_designatorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on the designator items being in enum order.
            m_formatComboBox.HemiDesignator = (AngleFormatComboBox.Designator)m_designatorComboBox.SelectedIndex;
            OnFormatChanged();
        }

        private void m_spaceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_formatComboBox.DesignatorSpace = m_spaceCheckBox.Checked;
            OnFormatChanged();
        }

        private void m_symbolsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_formatComboBox.DisplaySymbols = m_symbolsCheckBox.Checked;
            OnFormatChanged();
        }

        /// <summary>
        /// Five auto-sized rows hold the controls, and the sixth, at 100 percent, takes the spare
        /// height so they stay at the top.
        /// </summary>
        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_formatLabel = new Label();
            m_formatComboBox = new AngleFormatComboBox();
            m_precisionLabel = new Label();
            m_precisionUpDown = new NumericUpDown();
            m_designatorLabel = new Label();
            m_designatorComboBox = new ComboBox();
            m_spaceCheckBox = new CheckBox();
            m_symbolsCheckBox = new CheckBox();
            m_tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(m_precisionUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            m_tableLayoutPanel.ColumnCount = 2;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tableLayoutPanel.Controls.Add(m_formatLabel, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_formatComboBox, 1, 0);
            m_tableLayoutPanel.Controls.Add(m_precisionLabel, 0, 1);
            m_tableLayoutPanel.Controls.Add(m_precisionUpDown, 1, 1);
            m_tableLayoutPanel.Controls.Add(m_designatorLabel, 0, 2);
            m_tableLayoutPanel.Controls.Add(m_designatorComboBox, 1, 2);
            m_tableLayoutPanel.Controls.Add(m_spaceCheckBox, 1, 3);
            m_tableLayoutPanel.Controls.Add(m_symbolsCheckBox, 1, 4);
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.RowCount = 6;
            for (int row = 0; row < 5; row++)
                m_tableLayoutPanel.RowStyles.Add(new RowStyle());
            m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_tableLayoutPanel.TabIndex = 0;
            // 
            // labels
            // 
            m_formatLabel.Anchor = AnchorStyles.Left;
            m_formatLabel.AutoSize = true;
            m_formatLabel.Name = "m_formatLabel";
            m_formatLabel.Text = "Format";
            m_precisionLabel.Anchor = AnchorStyles.Left;
            m_precisionLabel.AutoSize = true;
            m_precisionLabel.Name = "m_precisionLabel";
            m_precisionLabel.Text = "Decimal places";
            m_designatorLabel.Anchor = AnchorStyles.Left;
            m_designatorLabel.AutoSize = true;
            m_designatorLabel.Name = "m_designatorLabel";
            m_designatorLabel.Text = "Designator";
            // 
            // m_formatComboBox
            // 
            m_formatComboBox.Dock = DockStyle.Fill;
            m_formatComboBox.Name = "m_formatComboBox";
            m_formatComboBox.TabIndex = 0;
            m_formatComboBox.SelectedIndexChanged += new EventHandler(m_formatComboBox_SelectedIndexChanged);
            // 
            // m_precisionUpDown
            // 
            m_precisionUpDown.Maximum = 8;
            m_precisionUpDown.Name = "m_precisionUpDown";
            m_precisionUpDown.Size = new Size(50, 20);
            m_precisionUpDown.TabIndex = 1;
            m_precisionUpDown.ValueChanged += new EventHandler(m_precisionUpDown_ValueChanged);
            // 
            // m_designatorComboBox
            // 
            m_designatorComboBox.Dock = DockStyle.Fill;
            m_designatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_designatorComboBox.Name = "m_designatorComboBox";
            m_designatorComboBox.TabIndex = 2;
            m_designatorComboBox.SelectedIndexChanged += new EventHandler(m_designatorComboBox_SelectedIndexChanged);
            // 
            // m_spaceCheckBox
            // 
            m_spaceCheckBox.AutoSize = true;
            m_spaceCheckBox.Name = "m_spaceCheckBox";
            m_spaceCheckBox.TabIndex = 3;
            m_spaceCheckBox.Text = "Space after designator";
            m_spaceCheckBox.UseVisualStyleBackColor = true;
            m_spaceCheckBox.CheckedChanged += new EventHandler(m_spaceCheckBox_CheckedChanged);
            // 
            // m_symbolsCheckBox
            // 
            m_symbolsCheckBox.AutoSize = true;
            m_symbolsCheckBox.Name = "m_symbolsCheckBox";
            m_symbolsCheckBox.TabIndex = 4;
            m_symbolsCheckBox.Text = "Display symbols";
            m_symbolsCheckBox.UseVisualStyleBackColor = true;
            m_symbolsCheckBox.CheckedChanged += new EventHandler(m_symbolsCheckBox_CheckedChanged);
            // 
            // GeodeticFormatControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(m_tableLayoutPanel);
            this.Name = "GeodeticFormatControl";
            this.Size = new Size(271, 150);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(m_precisionUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
