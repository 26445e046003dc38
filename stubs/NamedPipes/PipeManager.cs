// Stand-in for the NamedPipes library (a pipe library not in these sources): only the members that
// Geographic Tracker calls, doing the real work over System.IO.Pipes. A connection listens on the pipe
// named after its local end and sends to the pipe named after its remote end. A message travels as one
// frame: its length (4 bytes) and then its xml as UTF-8 (Mono refuses PipeTransmissionMode.Message).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Xml;

namespace NamedPipes
{
	public class PipeManager
	{
		private static PipeManager ms_instance = new PipeManager();

		// connections by their remote name
		private Dictionary<string, Connection> m_connections = new Dictionary<string, Connection>();

		public static PipeManager Instance { get { return ms_instance; } }

		/// <summary>
		/// Raised on a pipe's reader thread for every message that arrives.
		/// </summary>
		public event IncomingMessageHandler MessageReceived;

		/// <summary>
		/// Listens on localName and connects to remoteName if a peer already listens there; a peer that
		/// starts later is connected by the next SendMessage.
		/// </summary>
		public void CreateConnection(string localName, string remoteName)
		{
			Connection connection = new Connection(localName, remoteName);
			lock (m_connections)
				m_connections[remoteName] = connection;

			NamedPipeServerStream server;
			lock (connection)
			{
				server = NewListener(connection);	// listening before CreateConnection returns
				Connect(connection);
			}
			Thread listener = new Thread(delegate() { Listen(connection, server); });
			listener.IsBackground = true;
			listener.Start();
		}

		public bool IsConnected(string remoteName)
		{
			Connection connection = Find(remoteName);
			if (connection == null)
				return false;
			lock (connection)
				return connection.Sender != null && connection.Sender.IsConnected;
		}

		/// <summary>
		/// Sends the message to the remote end. A message for a peer that is gone (or never came) is
		/// dropped: this neither waits for the peer nor throws.
		/// </summary>
		public void SendMessage(string remoteName, Message message)
		{
			Connection connection = Find(remoteName);
			if (connection == null)
				return;

			byte[] body = Encoding.UTF8.GetBytes(message.XmlDocument.OuterXml);
			byte[] frame = new byte[4 + body.Length];
			BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
			body.CopyTo(frame, 4);

			lock (connection)
			{
				if (connection.Sender == null || !connection.Sender.IsConnected)
					Connect(connection);
				if (connection.Sender == null)
					return;
				try
				{
					connection.Sender.Write(frame, 0, frame.Length);
					connection.Sender.Flush();
				}
				catch (IOException)
				{
					connection.Sender.Dispose();
					connection.Sender = null;
				}
			}
		}

		public void CloseConnections()
		{
			List<Connection> connections;
			lock (m_connections)
			{
				connections = new List<Connection>(m_connections.Values);
				m_connections.Clear();
			}
			foreach (Connection connection in connections)
			{
				lock (connection)
				{
					connection.Closed = true;
					if (connection.Sender != null)
						connection.Sender.Dispose();
					connection.Sender = null;
					foreach (Stream stream in connection.Streams)
						stream.Dispose();
				}
			}
		}

		private Connection Find(string remoteName)
		{
			Connection connection;
			lock (m_connections)
				m_connections.TryGetValue(remoteName, out connection);
			return connection;
		}

		// one attempt, no waiting; the caller holds the connection's lock
		private void Connect(Connection connection)
		{
			if (connection.Closed)
				return;
			NamedPipeClientStream client = new NamedPipeClientStream(".", connection.Remote, PipeDirection.Out);
			try
			{
				client.Connect(0);
				connection.Sender = client;
			}
			catch (Exception ex) when (ex is TimeoutException || ex is IOException)
			{
				client.Dispose();
			}
		}

		// a pipe instance waiting for a peer; the caller holds the connection's lock
		private NamedPipeServerStream NewListener(Connection connection)
		{
			if (connection.Closed)
				return null;
			NamedPipeServerStream server = new NamedPipeServerStream(connection.Local, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);
			connection.Streams.Add(server);
			return server;
		}

		// accepts peers on the local pipe until the connection is closed
		private void Listen(Connection connection, NamedPipeServerStream server)
		{
			while (server != null)
			{
				try
				{
					server.WaitForConnection();
				}
				catch (Exception)
				{
					server.Dispose();
					return;
				}
				NamedPipeServerStream accepted = server;
				Thread reader = new Thread(delegate() { Read(connection, accepted); });
				reader.IsBackground = true;
				reader.Start();
				lock (connection)
					server = NewListener(connection);
			}
		}

		// raises MessageReceived for each frame until the peer closes its end
		private void Read(Connection connection, NamedPipeServerStream server)
		{
			try
			{
				byte[] length = new byte[4];
				while (ReadFully(server, length))
				{
					byte[] body = new byte[BitConverter.ToInt32(length, 0)];
					if (!ReadFully(server, body))
						break;
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(Encoding.UTF8.GetString(body));
					IncomingMessageHandler handler = MessageReceived;
					if (handler != null)
						handler(new Message(doc));
				}
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
			{
			}
			lock (connection)
				connection.Streams.Remove(server);
			server.Dispose();
		}

		private static bool ReadFully(Stream stream, byte[] buffer)
		{
			int offset = 0;
			while (offset < buffer.Length)
			{
				int read = stream.Read(buffer, offset, buffer.Length - offset);
				if (read == 0)
					return false;
				offset += read;
			}
			return true;
		}

		private class Connection
		{
			public string Local;
			public string Remote;
			public bool Closed;
			public NamedPipeClientStream Sender;
			public List<Stream> Streams = new List<Stream>();	// the listening and the accepted pipes

			public Connection(string local, string remote)
			{
				Local = local;
				Remote = remote;
			}
		}
	}
}
