/*
 * Offers a fixed list of MyFormat angle templates in a non-editable drop-down and hands out
 * latitude and longitude variants of the selected one. Precision, designator-space and symbol
 * settings are written into every listed MyFormat as they change. The hemisphere designator is
 * only stored, and is applied when LatFormat or LonFormat is read. Those two getters work on the
 * selected item's Clone() and choose N/S or E/W letters for their axis. LonFormat also prefixes a
 * D to the packed templates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    public class AngleFormatComboBox : ComboBox
    {
        /// <summary>
        /// Axis-neutral choice, translated per axis in LatFormat and LonFormat and never pushed
        /// into the listed items.
        /// </summary>
        private Designator m_designator;
        private int m_decPrecision;
        private bool m_designatorSpace;
        private bool m_displaySymbols;
        private IContainer components;

        /// <summary>
        /// Each instance builds its own MyFormat objects, so settings written into them do not
        /// reach other combo boxes. Table order is drop-down order, and index 0 is the default
        /// selection.
        /// </summary>
        private MyFormat[] m_formats = new MyFormat[] {
            new MyFormat("DD.", "DD.", "DD.$o", 'd', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD MM.", "DD MM.", "DD$o MM.'", 'm', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD-MM.", "DD-MM.", "DD$o-MM.'", 'm', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD MM SS.", "DD MM SS.", "DD$o MM' SS.\"", 's', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD-MM-SS.", "DD-MM-SS.", "DD$o-MM'-SS.\"", 's', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD.MM", "DD.MM.", "DD.MM.", 'm', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("DD.MMSS", "DD.MMSS.", "DD.MMSS.", 's', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("Packed DM", "DDMM", "DDMM", 'm', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("Packed DM.", "DDMM.", "DDMM.", 'm', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("Packed DMS", "DDMMSS", "DDMMSS", 's', MyFormat.HemiDesignator.SignPrefix),
            new MyFormat("Packed DMS.", "DDMMSS.", "DDMMSS.", 's', MyFormat.HemiDesignator.SignPrefix) };

        /// <summary>
        /// UpdateFormats runs before any property setter can, so setters that walk Items find the
        /// formats already present; with eleven entries, index 0 gets selected.
        /// </summary>
        public AngleFormatComboBox()
        {
            InitializeComponent();
            m_designator = Designator.SignPrefix;
            m_decPrecision = 0;
            m_designatorSpace = false;
            m_displaySymbols = false;
            // DropDownList allows only listed entries to be chosen, with no free text.
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            UpdateFormats();
            
            //select default format
            if (Items.Count > 0)
                this.SelectedIndex = 0;
        }

        /// <summary>
        /// Hidden from the designer so the list is not serialized into form code; the constructor
        /// fills it instead.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ObjectCollection Items
        {
            get { return base.Items; }
        }

        /// <summary>
        /// Clears and re-adds the same MyFormat objects from m_formats, so settings already written
        /// into them survive.
        /// </summary>
        private void UpdateFormats()
        {
            this.Items.Clear();

            this.Items.AddRange(m_formats);
        }

        /// <summary>
        /// Setting this changes neither the listed items nor the display; it takes effect the next
        /// time LatFormat or LonFormat is read.
        /// </summary>
        public Designator HemiDesignator
        {
            get { return m_designator; }
            set { m_designator = value; }
        }

        /// <summary>
        /// Writes the value into every listed MyFormat on each set, even when unchanged; every
        /// entry in Items must be a MyFormat or the loop's cast throws InvalidCastException.
        /// </summary>
        public int DecimalPrecision
        {
            get { return m_decPrecision; }
            set
            {
                m_decPrecision = value;

                foreach (MyFormat f in this.Items)
                {
                    f.DecimalPrecision = value;
                }
            }
        }

        /// <summary>
        /// Copied into every listed MyFormat on each set, like DecimalPrecision.
        /// </summary>
        public bool DesignatorSpace
        {
            get { return m_designatorSpace; }
            set
            {
                m_designatorSpace = value;

                foreach (MyFormat f in this.Items)
                {
                    f.DesignatorSpace = value;
                }
            }
        }

        /// <summary>
        /// Copied into every listed MyFormat on each set, like DecimalPrecision.
        /// </summary>
        public bool DisplaySymbols
        {
            get { return m_displaySymbols; }
            set
            {
                m_displaySymbols = value;
                foreach (MyFormat f in this.Items)
                {
                    f.DisplaySymbols = value;
                }
            }
        }

        /// <summary>
        /// Sets the designator on the object Clone() returns, not on the listed item. With nothing
        /// selected, SelectedItem is null and the Clone call throws. Enum values outside the four
        /// cases leave the clone's own designator in place.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyFormat LatFormat
        {
            get
            {
                MyFormat result = ((MyFormat)SelectedItem).Clone();

                switch (m_designator)
                {
                    case Designator.SignPrefix:
                        result.Designator = MyFormat.HemiDesignator.SignPrefix;
                        break;

                    // Latitude's letter forms use the N/S designators; longitude picks the E/W
                    // ones for the same setting.
                    case Designator.LetterPrefix:
                        result.Designator = MyFormat.HemiDesignator.NSPrefix;
                        break;

                    case Designator.LetterSuffix:
                        result.Designator = MyFormat.HemiDesignator.NSSuffix;
                        break;

                    case Designator.None:
                        result.Designator = MyFormat.HemiDesignator.None;
                        break;

                }

                return result;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyFormat LonFormat
        {
            get
            {
                MyFormat result = ((MyFormat)SelectedItem).Clone();

                // Contains matches all four packed entries, not only "Packed DM". In both the
                // symbol and plain strings, "DDMM" becomes "DDDMM" and "DDMMSS." becomes
                // "DDDMMSS.".
                if (result.DisplayString.Contains("Packed DM"))
                {
                    result.FormatStringNoSymbols = "D" + result.FormatStringNoSymbols;
                    result.FormatStringSymbols = "D" + result.FormatStringSymbols;
                }

                switch (m_designator)
                {
                    case Designator.SignPrefix:
                        result.Designator = MyFormat.HemiDesignator.SignPrefix;
                        break;

                    case Designator.LetterPrefix:
                        result.Designator = MyFormat.HemiDesignator.EWPrefix;
                        break;

                    case Designator.LetterSuffix:
                        result.Designator = MyFormat.HemiDesignator.EWSuffix;
                        break;

                    case Designator.None:
                        result.Designator = MyFormat.HemiDesignator.None;
                        break;

                }

                return result;
            }
        }

        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Nested Types

        /// <summary>
        /// LatFormat and LonFormat translate these values to MyFormat.HemiDesignator values for
        /// their own axis.
        /// </summary>
        public enum Designator
        {
            SignPrefix,
            LetterPrefix,
            LetterSuffix,
            None
        }

        #endregion
    }
}
