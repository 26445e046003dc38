using System.Drawing;

namespace TelviNia
{
    /// <summary>
    /// One segment of a ShadowedLabel caption: its text, markers included, and its measured size.
    /// </summary>
    public class CaptionString
    {
        private string m_stringText;
        private SizeF m_stringSize;

        public CaptionString(string stringText, SizeF stringSize)
        {
            m_stringText = stringText;
            m_stringSize = stringSize;
        }

        public string StringText
        {
            get { return m_stringText; }
        }

        public SizeF StringSize
        {
            get { return m_stringSize; }
            set { m_stringSize = value; }
        }
    }
}
