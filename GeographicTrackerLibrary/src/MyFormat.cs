using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace GeographicTrackerLibrary
{
  /// <summary>
  /// Represents a display format for angular values such as latitude and longitude.  The format controls the
  /// decimal precision, the use of symbols and the hemisphere designator of the formatted string.
  /// </summary>
  public class MyFormat
  {
    #region Events

    /// <summary>
    /// This event occurs when the DisplayString property changes.
    /// </summary>
    public event EventHandler DisplayStringChanged;

    /// <summary>
    /// This event occurs when the FormatStringNoSymbols property changes.
    /// </summary>
    public event EventHandler FormatStringNoSymbolsChanged;

    /// <summary>
    /// This event occurs when the FormatStringSymbols property changes.
    /// </summary>
    public event EventHandler FormatStringSymbolsChanged;

    /// <summary>
    /// This event occurs when the DecimalChar property changes.
    /// </summary>
    public event EventHandler DecimalCharChanged;

    /// <summary>
    /// This event occurs when the DecimalPrecision property changes.
    /// </summary>
    public event EventHandler DecimalPrecisionChanged;

    /// <summary>
    /// This event occurs when the Designator property changes.
    /// </summary>
    public event EventHandler DesignatorChanged;

    /// <summary>
    /// This event occurs when the DesignatorSpace property changes.
    /// </summary>
    public event EventHandler DesignatorSpaceChanged;

    /// <summary>
    /// This event occurs when the DisplaySymbols property changes.
    /// </summary>
    public event EventHandler DisplaySymbolsChanged;

    #endregion Events

    #region Constructors

    public MyFormat(string displayString, string formatStringNoSymbols, string formatStringSymbols, char decimalChar, HemiDesignator designator)
    {
      m_displayString        = displayString;
      m_formatStringNoSymbols = formatStringNoSymbols;
      m_formatStringSymbols  = formatStringSymbols;
      m_decimalChar          = decimalChar;
      // A new format starts with no decimals, no designator space and no symbols. Callers set
      // these afterwards.
      m_decimalPrec          = 0;
      m_hemiDesignator       = designator;
      m_isDesignatorSpace    = false;
    }

    /// <summary>
    /// The blank format has empty format strings, so GetFormattedValue returns the plain number
    /// until it is configured.
    /// </summary>
    public MyFormat()
      : this("", "", "", 's', HemiDesignator.None)
    {
    }

    #endregion Constructors

    public override string ToString()
    {
      return m_displayString;
    }

    #region Public Properties

    public string DisplayString
    {
      get
      {
        return m_displayString;
      }
      set
      {
        // Equal values return early, so a change event fires only on a real change.
        if (value == m_displayString)
          return;

        m_displayString = value;
        if (DisplayStringChanged != null)
          DisplayStringChanged(this, new EventArgs());
      }
    }

    public string FormatStringNoSymbols
    {
      get
      {
        return m_formatStringNoSymbols;
      }
      set
      {
        if (value == m_formatStringNoSymbols)
          return;

        m_formatStringNoSymbols = value;
        if (FormatStringNoSymbolsChanged != null)
          FormatStringNoSymbolsChanged(this, new EventArgs());
      }
    }

    public string FormatStringSymbols
    {
      get
      {
        return m_formatStringSymbols;
      }
      set
      {
        if (value == m_formatStringSymbols)
          return;

        m_formatStringSymbols = value;
        if (FormatStringSymbolsChanged != null)
          FormatStringSymbolsChanged(this, new EventArgs());
      }
    }

    public char DecimalChar
    {
      get
      {
        return m_decimalChar;
      }
      set
      {
        if (value == m_decimalChar)
          return;

        m_decimalChar = value;
        if (DecimalCharChanged != null)
          DecimalCharChanged(this, new EventArgs());
      }
    }

    public int DecimalPrecision
    {
      get
      {
        return m_decimalPrec;
      }
      set
      {
        if (value == m_decimalPrec)
          return;

        m_decimalPrec = value;
        if (DecimalPrecisionChanged != null)
          DecimalPrecisionChanged(this, new EventArgs());
      }
    }

    public HemiDesignator Designator
    {
      get
      {
        return m_hemiDesignator;
      }
      set
      {
        if (value == m_hemiDesignator)
          return;

        m_hemiDesignator = value;
        if (DesignatorChanged != null)
          DesignatorChanged(this, new EventArgs());
      }
    }

    public bool DesignatorSpace
    {
      get
      {
        return m_isDesignatorSpace;
      }
      set
      {
        if (value == m_isDesignatorSpace)
          return;

        m_isDesignatorSpace = value;
        if (DesignatorSpaceChanged != null)
          DesignatorSpaceChanged(this, new EventArgs());
      }
    }

    public bool DisplaySymbols
    {
      get
      {
        return m_displaySymbols;
      }
      set
      {
        if (value == m_displaySymbols)
          return;

        m_displaySymbols = value;
        if (DisplaySymbolsChanged != null)
          DisplaySymbolsChanged(this, new EventArgs());
      }
    }

    public string FormatString
    {
      get
      {
        String strCopy;
        string decimals = "";
        string designatorSpace = "";

        for (int n = 0; n < m_decimalPrec; n++)
          decimals = decimals + m_decimalChar;
        
        // DisplaySymbols picks which base string is used. The other string is kept but ignored.
        if (m_displaySymbols)
          strCopy = m_formatStringSymbols;
        else
          strCopy = m_formatStringNoSymbols;

        if (m_isDesignatorSpace)
          designatorSpace = " ";

        // Only the last '.' marks where the decimal placeholders go.
        int decIndex = strCopy.LastIndexOf('.');

        if (decIndex > -1)
        {
          // Remove the decimal if the decimal precision is 0 or less but exists already in the string
          if (m_decimalPrec <= 0)
          {
            // With precision 0 or less the '.' is dropped, so "DD.MM" becomes "DDMM".
            strCopy = strCopy.Remove(decIndex, 1);
          }
          else
          {
            // Insert the decimal characters after the decimal
            strCopy = strCopy.Insert(decIndex + 1, decimals);

            // Remove the first 'decimal' if more than one exists
            if (strCopy.IndexOf('.') != decIndex)
              strCopy = strCopy.Remove(decIndex, 1);
          }
        }
        else
        {
          // A format with no '.' gets the decimal placeholders appended with no separator, e.g.
          // "SS" with precision 2 and char 's' gives "SSss".
          if (decimals.Length > 0)
            strCopy = strCopy.Insert(strCopy.Length, decimals);
        }

        // Add the designator
        switch (m_hemiDesignator)
        {
        case HemiDesignator.EWPrefix:
          // The designator tokens stay as "$E"/"$N"/"$P" here. GetFormattedValue turns them into
          // letters or a sign once the value's sign is known.
          strCopy = EW_CHAR + designatorSpace + strCopy;
          break;
        case HemiDesignator.EWSuffix:
          strCopy = strCopy + designatorSpace + EW_CHAR;
          break;
        case HemiDesignator.NSPrefix:
          strCopy = NS_CHAR + designatorSpace + strCopy;
          break;
        case HemiDesignator.NSSuffix:
          strCopy = strCopy + designatorSpace + NS_CHAR;
          break;
        case HemiDesignator.SignPrefix:
          // The sign prefix never takes the designator space.
          strCopy = PM_CHAR + strCopy;
          break;
        }

        return strCopy;
      }
    }

    public string NonDegFormatString
    {
      get
      {
        // This ignores the format strings and DecimalChar. With precision 2 and a designator space
        // the result is "$P D.dd".
        string strCopy = "D";  // Always use the 'D' for decimal.
        string decimals = "";
        string designatorSpace = "";

        // Create the decimals
        for (int n = 0; n < m_decimalPrec; n++)
        {
          if (n == 0)
            strCopy += ".";
          decimals = decimals + 'd'; // Always use 'd' for nondegree decimals.
        }

        if (m_isDesignatorSpace)
          designatorSpace = " ";

        // Add the decimal and the decimal precision chars
        strCopy = strCopy.Insert(strCopy.Length, decimals);

        // Put the +/- as the designator.
        strCopy = PM_CHAR + designatorSpace + strCopy;

        return strCopy;
      }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Tests whether the display string, the format strings and the decimal char of the passed in
    /// format object are the same as those of this format.
    /// </summary>
    /// <param name="format">The format that is tested against this one.</param>
    /// <returns>True if the formats are the same and false if they are different.</returns>
    public bool FormattingEqual(MyFormat format)
    {
      // Precision, designator, spacing and symbol choice are not compared. Formats that differ
      // only in those still count as equal.
      if (DisplayString        == format.DisplayString &&
          FormatStringSymbols == format.FormatStringSymbols &&
          FormatStringNoSymbols   == format.FormatStringNoSymbols &&
          DecimalChar         == format.DecimalChar)
        return true;

      return false;
    }

    /// <summary>
    /// Copies all formatting parameters from the passed in format object to this format.
    /// </summary>
    /// <param name="format">The format that is copied to this one.</param>
    public void CopySettings(MyFormat format)
    {
      // These fields are written directly, so no change events fire for them.
      m_decimalPrec       = format.DecimalPrecision;
      m_hemiDesignator    = format.Designator;
      m_isDesignatorSpace = format.DesignatorSpace;
      m_displaySymbols    = format.DisplaySymbols;
    }

    /// <summary>
    /// Copies all formatting parameters and the format string from the passed in format object
    /// to this format.
    /// </summary>
    /// <param name="format">The format that is copied to this one.</param>
    public void Copy(MyFormat format)
    {
      // The settings are copied without events. The four members after this go through the setters
      // and raise their change events when they differ.
      CopySettings(format);
      DecimalChar         = format.DecimalChar;
      DisplayString       = format.DisplayString;
      FormatStringNoSymbols   = format.FormatStringNoSymbols;
      FormatStringSymbols = format.FormatStringSymbols;
    }

    /// <summary>
    /// Returns a copy of this format.
    /// </summary>
    public MyFormat Clone()
    {
      // The default constructor is used as a blank target, and Copy then overwrites every field.
      MyFormat f = new MyFormat();

      f.Copy(this);

      return f;
    }

    /// <summary>
    /// Exports an MyFormat instance as a node with all the attributes written to it as xml
    /// and returns the node.
    /// </summary>
    public XmlNode ExportToXml(XmlDocument xmlDocument)
    {
      if (xmlDocument == null)
        throw new Exception("No xml document exists to save the MyFormat to.");

      XmlElement format = xmlDocument.CreateElement("Format");
      format.SetAttribute("displayString"       , m_displayString);
      format.SetAttribute("formatStringNoSymbols"    , m_formatStringNoSymbols);
      format.SetAttribute("formatStringSymbols", m_formatStringSymbols);
      format.SetAttribute("decimalChar"         , m_decimalChar.ToString());
      format.SetAttribute("decimalPrecision"    , Convert.ToString(m_decimalPrec));
      // The designator is stored as its integer value. Reordering or renumbering HemiDesignator
      // changes what saved settings load as.
      format.SetAttribute("hemiDesignator"      , Convert.ToInt16(m_hemiDesignator).ToString());
      format.SetAttribute("designatorSpace"     , Convert.ToString(m_isDesignatorSpace));
      format.SetAttribute("displaySymbols"      , Convert.ToString(m_displaySymbols));

      return format;
    }

    /// <summary>
    /// Imports an MyFormat instance from the XML node that has all its attributes written in it.
    /// </summary>
    public void ImportFromXml(XmlNode formatNode)
    {
      if (formatNode == null)
        throw new Exception("The XmlNode does not exist to load the MyFormat from.");

      if (formatNode.Name != "Format")
        throw new Exception("The XmlNode is not a MyFormat node.");

      // Missing attributes leave the current value unchanged. Each attribute that is present goes
      // through its setter and may raise a change event.
      XmlNode node = formatNode.SelectSingleNode("attribute::displayString");
      if (node != null) DisplayString = node.Value;

      node = formatNode.SelectSingleNode("attribute::formatStringNoSymbols");
      if (node != null) FormatStringNoSymbols = node.Value;

      node = formatNode.SelectSingleNode("attribute::formatStringSymbols");
      if (node != null) FormatStringSymbols = node.Value;

      node = formatNode.SelectSingleNode("attribute::decimalChar");
      // Convert.ToChar throws unless the attribute holds exactly one character.
      if (node != null) DecimalChar = Convert.ToChar(node.Value);

      node = formatNode.SelectSingleNode("attribute::decimalPrecision");
      // The value is parsed as Int16, so text outside the short range throws even though the
      // property is an int.
      if (node != null) DecimalPrecision = Convert.ToInt16(node.Value);

      node = formatNode.SelectSingleNode("attribute::hemiDesignator");
      // The cast does not check the range. An unknown number becomes an undefined designator,
      // which adds no prefix or suffix.
      if (node != null) Designator = (HemiDesignator)Convert.ToInt16(node.Value);

      node = formatNode.SelectSingleNode("attribute::designatorSpace");
      if (node != null) DesignatorSpace = Convert.ToBoolean(node.Value);

      node = formatNode.SelectSingleNode("attribute::displaySymbols");
      if (node != null) DisplaySymbols = Convert.ToBoolean(node.Value);
    }

    public string GetFormattedValue(double value)
    {
      double deg = -1, min = -1, sec = -1;

      // If the format string is empty, just return the value as a string
      if (FormatString == "")
        return Convert.ToString(value);

      // Check if the value is negative
      bool bNegative = false;
      // Zero counts as positive, so 0 gets "N", "E" or no sign.
      if (value < 0)
        bNegative = true;

      // Get the magnitude of the value, rounded in the smallest unit shown so that the rounding
      // carries into the larger units (12.5125 is 12 30 45.000, not 12 30 44.1000).
      double perDeg = FormatString.Contains("SS") ? 3600 : (FormatString.Contains("MM") ? 60 : 1);
      double units  = Math.Round(Math.Abs(value)*perDeg*Math.Pow(10, DecimalPrecision))/Math.Pow(10, DecimalPrecision);
      deg = units/perDeg;

      // Get the current minutes and seconds corresponding to the value.
      min = (units*60/perDeg) % 60;
      sec = (units*3600/perDeg) % 60;

      // Replace the seconds and remove them from the formatting.
      string str       = FormatString;
      bool bSecSet = false;
      bool bMinSet = false;
      if (str.Contains("SS"))
      {
        // Seconds are filled first, so only the smallest unit in the format gets the fraction. For
        // 12.5125 the minutes are 30.75 and the seconds are 45.0. With "DD MM SS.ss" and precision
        // 2 this gives "12 30 45.00".
        str = SubValues(str, true, "S", sec);
        bSecSet = true;
      }

      // Replace the minutes
      if (str.Contains("MM"))
      {
        // Minutes take the fraction only when no seconds field was found. Otherwise they show just
        // the whole part, Floor(30.75) = 30.
        str = SubValues(str, !bSecSet, "M", min);
        bMinSet = true;
      }

      // Replace the degrees
      if (str.Contains("DD"))
      {
        // Degrees take the fraction only when minutes were not set. A degrees-only format at
        // precision 2 shows 12.5125 as "12.51".
        str = SubValues(str, !bMinSet, "D", deg);
      }

      // "$o" stands in the format strings for the degree sign.
      str = str.Replace("$o", "°");
      // Replace the designators
      if (bNegative)
      {
        str = str.Replace("$N", "S");
        str = str.Replace("$E", "W");
        // "$P" is only ever placed in front (SignPrefix or NonDegFormatString). A minus therefore
        // leads the text, and positive values get no sign.
        str = str.Replace("$P", "-"); // Put the negative in front by default but only if negative...
      }
      else
      {
        str = str.Replace("$N", "N");
        str = str.Replace("$E", "E");
        str = str.Replace("$P", "");
      }

      return str;
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Replaces one unit's placeholders with subVal. A run of DecimalPrecision lowercase letters
    /// becomes the rounded fraction, and the longest uppercase run of three or two letters becomes
    /// the whole part. Callers only pass a string that holds a two-letter run, so paddedSub is
    /// never empty.
    /// </summary>
    private string SubValues(string formattedString, bool isDec, string subString, double subVal)
    {
      // The value before the decimal point - aka the pre decimals
      int preD = (int)Math.Floor(subVal);

      string decs = "";
      for (int n = 0; n < DecimalPrecision; n++)
        decs += subString.ToLower();

      // Set the decimal portion of the "symbol"
      if (isDec && decs != "")
      {
        // Get the decimal portion of the value
        double postD = subVal - preD;

        // Scale to the number of decimal points
        long scaledFraction = (long)Math.Round(postD*Math.Pow(10, DecimalPrecision), 0);

        // The fraction is left-padded to the precision width. With precision 3 and fraction 0.05
        // this gives "050".
        formattedString = formattedString.Replace(decs, scaledFraction.ToString().PadLeft(DecimalPrecision, '0'));
      }

      // Use this for the padding
      string paddedSub = "";

      // Set the whole number portion of the "symbol"
      if (formattedString.Contains(subString + subString + subString))
        paddedSub = subString + subString + subString;
      else if (formattedString.Contains(subString + subString))
        paddedSub = subString + subString;
      
      // The whole part is zero-padded to the run length, so 5 under "DDD" gives "005" and under
      // "DD" gives "05".
      formattedString = formattedString.Replace(paddedSub, preD.ToString("".PadLeft(paddedSub.Length, '0')));

      return formattedString;
    }

    #endregion Private Methods

    #region Private Static Variables

    private static string EW_CHAR = "$E";
    private static string NS_CHAR = "$N";
    private static string PM_CHAR = "$P";

    #endregion Private Static Variables

    #region Private Instance Variables

    // The string that indicates the format.
    private string m_displayString;
    private string m_formatStringNoSymbols;
    private string m_formatStringSymbols;

    // The char that represents the 'decimal point'.
    private char   m_decimalChar;
    private int    m_decimalPrec;

    // The designator that will appear before/after the formatted string.
    private HemiDesignator m_hemiDesignator;

    // Whether or not to put a space between the designator char and the rest of the formatted string.
    private bool m_isDesignatorSpace;

    // Whether or not to use the symbols (° ' ")
    private bool m_displaySymbols;

    #endregion Private Instance Variables

    #region Public Enums

    /// <summary>
    /// Indicates which hemi designator to use when displaying a value like lat/long.
    /// </summary>
    public enum HemiDesignator
    {
      /// <summary>
      /// Saved settings hold these numeric values. Keep the order stable.
      /// </summary>
      None = 0,
      SignPrefix,
      NSPrefix,
      NSSuffix,
      EWPrefix,
      EWSuffix
    }

    #endregion Public Enums
  }
}
