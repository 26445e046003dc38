// Stand-in for the NamedPipes library (a pipe library not in these sources): only the members that
// Geographic Tracker calls, doing the real work over System.IO.Pipes.
using System.Xml;

namespace NamedPipes
{
	/// <summary>
	/// A message carried by a pipe: an xml document, named after its root element.
	/// </summary>
	public class Message
	{
		private XmlDocument m_xmlDocument;

		public Message(XmlDocument xmlDocument)
		{
			m_xmlDocument = xmlDocument;
		}

		public XmlDocument XmlDocument { get { return m_xmlDocument; } }

		public string MessageName { get { return m_xmlDocument.DocumentElement.Name; } }
	}

	public delegate void IncomingMessageHandler(Message message);
}
