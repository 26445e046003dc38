namespace TelviNia
{
    /// <summary>
    /// A product listed in the AboutBox: its name, version and whether it is an evaluation copy.
    /// </summary>
    public class Product
    {
        private string m_productName;
        private string m_productVersion;
        private bool m_evaluation;

        public Product(string productName, string productVersion, bool evaluation)
        {
            m_productName = productName;
            m_productVersion = productVersion;
            m_evaluation = evaluation;
        }

        public string ProductName
        {
            get { return m_productName; }
        }

        public string ProductVersion
        {
            get { return m_productVersion; }
        }

        public bool Evaluation
        {
            get { return m_evaluation; }
        }
    }
}
