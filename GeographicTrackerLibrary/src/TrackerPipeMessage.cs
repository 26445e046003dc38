/*
 * Converts tracker notifications, requests and replies between a typed object and the XML document
 * carried by a NamedPipes.Message. The sender builds an object from a type string (one of the
 * constants) plus optional string, PVT and path data set arguments, and ToMessage serializes it
 * through BuildXml. The receiver passes the incoming message to the constructor, which runs
 * ParseXml to rebuild the same members. The path data set does not travel inside the XML: BuildXml
 * writes it to a file in the common data folder and sends only its path, and ParseXml reads that
 * file and then deletes it.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using NamedPipes;
using GeoTrackNET;

namespace GeographicTrackerLibrary
{
	/// summary:
	///			This class represents a message that can be sent via a 
	///			Pipe, or is a response to a message received via Pipe.
	///			These messages correspond to the NamedPipes.Message
	///			class, but contain richer data objects for easier use.
	///			The constant string members are all the different messages
	///			formats that are implemented.
	public class TrackerPipeMessage
	{
		
		// tracker messages
		public const string	NOTIFY_TRACKER_STOPPED					= "Notify:TrackerStopped";
		public const string	NOTIFY_TRACKER_STARTED					= "Notify:TrackerStarted";
		public const string	NOTIFY_MAPINFO_INTERFACE_INITIALIZED	= "Notify:MapInfoInterfaceInitialized";
		public const string	NOTIFY_MAPINFO_INTERFACE_TERMINATED		= "Notify:MapInfoInterfaceTerminated";
		public const string	NOTIFY_PVT_UPDATE						= "Notify:PVTUpdate";
		public const string	NOTIFY_SELECTED_DEVICE_STARTED			= "Notify:SelectedDeviceStarted";
		public const string	NOTIFY_SELECTED_DEVICE_STOPPED			= "Notify:SelectedDeviceStopped";
		public const string	NOTIFY_LOG_FILE_STARTED					= "Notify:LogFileStarted";
		public const string	NOTIFY_LOG_FILE_PAUSED					= "Notify:LogFilePaused";
		public const string	NOTIFY_LOG_FILE_STOPPED					= "Notify:LogFileStopped";
		public const string	NOTIFY_IMPORT_PATH_DATA					= "Notify:ImportPathData";
		public const string	NOTIFY_EXPORT_PATH_DATA					= "Notify:ExportPathData";
		public const string	NOTIFY_MAPINFO_DATA						= "Notify:MapInfoData";
		public const string	NOTIFY_MAPINFO_TRANSFER_COMPLETE		= "Notify:MapInfoTransferComplete";
		public const string	NOTIFY_PATH_DATA_TRANSFER_INITIALIZED	= "Notify:PathDataTransferInitialized";
		public const string	NOTIFY_PATH_DATA_TRANSFER_FINISHED		= "Notify:PathDataTransferFinished";
		public const string	NOTIFY_NO_DEVICES						= "Notify:NoDevices";
		
		// tracker requests
		public const string	REQUEST_START_SELECTED_DEVICE			= "Request:StartSelectedDevice";
		public const string	REQUEST_STOP_SELECTED_DEVICE			= "Request:StopSelectedDevice";
		public const string	REQUEST_RUN_LOG_FILE					= "Request:RunLogFile";
		public const string	REQUEST_PAUSE_LOG_FILE					= "Request:PauseSelectedDevice";
		public const string	REQUEST_RESUME_LOG_FILE					= "Request:ResumeSelectedDevice";
		public const string	REQUEST_OPEN_HELP						= "Request:OpenHelp";
		public const string	REQUEST_OPEN_ABOUT						= "Request:OpenAbout";
		public const string	REQUEST_PATH_COLUMN_NAMES				= "Request:PathColumnNames";
		public const string	REQUEST_PATH_DATA						= "Request:PathData";
		public const string	REQUEST_PATH_DATA_EXISTS				= "Request:PathDataExists";
		public const string	REQUEST_MAPINFO_CONNECTED				= "Request:MapInfoConnected";
		public const string	REQUEST_POINT_COUNT						= "Request:PointCount";
		
		// tracker replies
		public const string	REPLY_PATH_COLUMN_NAMES			= "Reply:PathColumnNames";
		public const string	REPLY_PATH_DATA					= "Reply:PathData";
		public const string	REPLY_PATH_DATA_EXISTS			= "Reply:PathDataExists";
		public const string	REPLY_MAPINFO_CONNECTED			= "Reply:MapInfoConnected";
		public const string	REPLY_POINT_COUNT				= "Reply:PointCount";
		

		// Instance member variables, arguments depend on Message type
		protected string					m_msgType				= "";
		protected List<string>				m_stringArgs			= new List<string>();	// strings
		protected BMGPVTInfo				m_pvtArg				= new BMGPVTInfo();			// PVT object
		protected PathDataSet				m_dataSetArg			= new PathDataSet();	// unique schema identified by sender and reciever
		
		/// <summary>
		/// Sets no data set, so BuildXml writes no DataSetArg element. strArgs and pvtArg may be
		/// null, and BuildXml then omits those elements as well. The list is stored by reference,
		/// so later changes by the caller show up in the built message.
		/// </summary>
		public TrackerPipeMessage( string type, List<string> strArgs, BMGPVTInfo pvtArg )
		{
			m_msgType		= type;
			m_stringArgs	= strArgs;
			m_pvtArg		= pvtArg;
			m_dataSetArg	= null;
		}
		
		public TrackerPipeMessage( string type, List<string> strArgs, BMGPVTInfo pvtArg, PathDataSet dataArg )
		{
			m_msgType		= type;
			m_stringArgs	= strArgs;
			m_pvtArg		= pvtArg;
			m_dataSetArg	= dataArg;
		}
		
		/// <summary>
		/// Field initializers run before this body, so ParseXml appends to a new empty list and
		/// imports into a new BMGPVTInfo. With a null message, the type stays "" and DataSetArg
		/// stays an empty PathDataSet rather than null.
		/// </summary>
		public TrackerPipeMessage( NamedPipes.Message msg )
		{
			if( msg != null )
				ParseXml( msg.XmlDocument );
		}
		
		// Public properties
		public string				MessageType{ get{ return m_msgType; } }
		public List<string>			StringArgs{ get{ return m_stringArgs; } }
		public BMGPVTInfo			PVTArg{ get{ return m_pvtArg; } }
		public PathDataSet			DataSetArg{ get{ return m_dataSetArg; } }

		/// <summary>
		/// Each call runs BuildXml again, so when a data set is attached, every call writes a new
		/// file.
		/// </summary>
		public NamedPipes.Message ToMessage()
		{
			return new NamedPipes.Message( BuildXml() );
		}
		
		// Builds an xml document from object members
		protected XmlDocument BuildXml()
		{
			XmlDocument doc		= new XmlDocument();
			// The root element is named after the runtime type's full name. ParseXml reads only
			// its Type attribute and children and does not check that name.
			XmlElement elem		= doc.CreateElement(GetType().ToString());
			elem.SetAttribute("Type", m_msgType);
			// A null list and an empty list both produce no StringArgs element, so the receiver
			// ends up with an empty list either way.
			if( m_stringArgs != null && m_stringArgs.Count > 0 )
			{
				XmlElement strElem = doc.CreateElement("StringArgs");
				for( int i = 0; i < m_stringArgs.Count; ++i )
				{
					// Writes one String element per argument in list order, with the value in an
					// attribute, so ParseXml restores the same order.
					XmlElement valElem = doc.CreateElement("String");
					valElem.SetAttribute("Value", m_stringArgs[i]);
					strElem.AppendChild(valElem);
				}
				elem.AppendChild(strElem);
			}
			if( m_pvtArg != null )
			{
				XmlElement pvtElem = doc.CreateElement("PVTArg");
				pvtElem.AppendChild(m_pvtArg.ExportToXml(doc));
				elem.AppendChild(pvtElem);
			}
			if( m_dataSetArg != null)
			{
				// write the PathDataSet out to a file so we can send it via Xml messaging
				string filename = Utilities.CommonDataPath + "\\DataSetArg_" + System.DateTime.Now.Ticks + ".bin" ;
				FileStream destination = new FileStream (filename , FileMode.Create) ;

				m_dataSetArg.RemotingFormat = System.Data.SerializationFormat.Binary;
  
				// WriteSchema embeds the schema so the receiver can rebuild the tables with
				// XmlReadMode.ReadSchema.
				m_dataSetArg.WriteXml(destination, System.Data.XmlWriteMode.WriteSchema);
				destination.Flush();
				destination.Close();

				XmlElement dataElem = doc.CreateElement("DataSetArg");
				// Only the full path is sent, so the sender and the receiver must both reach the
				// same Utilities.CommonDataPath location.
				dataElem.SetAttribute("Filename", filename);
				elem.AppendChild(dataElem);
			}
			doc.AppendChild(elem);
			
			return doc;
		}
		
		// parses an xml document into our object members
		protected void ParseXml(XmlDocument doc)
		{
			if( doc != null && doc.DocumentElement != null )
			{
				// A missing Type attribute gives an empty string.
				m_msgType			= doc.DocumentElement.GetAttribute("Type");
				
				// The child:: axis matches only direct children of the root, the same level
				// BuildXml writes to.
				XmlNode strArgsNode	= doc.DocumentElement.SelectSingleNode("child::StringArgs");
				if( strArgsNode != null && strArgsNode is XmlElement )
				{
					XmlElement strElem = (XmlElement)strArgsNode;
					foreach( XmlNode node in strElem.ChildNodes )
					{
						// Elements with other names, and non-element nodes such as whitespace or
						// comments, are skipped.
						if( node is XmlElement && node.Name == "String" )
						{
							m_stringArgs.Add( ((XmlElement)node).GetAttribute("Value") );
						}
					}
				}
				
				XmlNode pvtArgNode	= doc.DocumentElement.SelectSingleNode("child::PVTArg");
				if( pvtArgNode != null && pvtArgNode is XmlElement )
				{
					// Takes the first child, matching BuildXml, which places exactly one exported
					// element inside PVTArg.
					XmlElement pvtElem = (XmlElement)pvtArgNode.FirstChild;
					if( pvtElem!=null )
						m_pvtArg.ImportFromXml(pvtElem);
				}

				
				XmlNode dataArgNode	= doc.DocumentElement.SelectSingleNode("child::DataSetArg");
				if( dataArgNode != null && dataArgNode is XmlElement )
				{
					// A fresh data set replaces the one from the initializer. Its relations are
					// removed before its tables, so no table is still linked when the table
					// collection is cleared. ReadSchema then rebuilds the tables from the file's
					// embedded schema without clashing with existing ones.
					m_dataSetArg						= new PathDataSet();
					m_dataSetArg.RemotingFormat			= System.Data.SerializationFormat.Binary;
					m_dataSetArg.Relations.Clear();
					m_dataSetArg.Tables.Clear();

					// read the file into memory
					string filename = ((XmlElement)dataArgNode).Attributes["Filename"].Value ;
					// If the path is empty or the file is gone, for example because an earlier
					// parse already consumed it, DataSetArg stays an empty data set with no
					// tables.
					if( filename != "" && File.Exists(filename) == true )
					{
						FileStream source = new FileStream(filename , FileMode.Open) ;

						m_dataSetArg.ReadXml(source, System.Data.XmlReadMode.ReadSchema);
						source.Close() ; 

						// The file is removed once read, so each written data set is consumed by a
						// single parse.
						File.Delete(filename);

					}
				}
			}
		}
	}
}
