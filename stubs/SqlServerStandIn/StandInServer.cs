// A stand-in for SQL Server, not a database: it answers only the vwIdentityTable lookup that the
// SyncDB merge templates run. It listens on 127.0.0.1 and speaks just enough TDS over plain TCP for
// System.Data.SqlClient to log in and run "SELECT ISNULL(COUNT(*), 0) FROM vwIdentityTable WHERE
// name = @name"; the view's rows are the table names it was started with. Any other statement gets
// an error. Used by the tests (in-process) and by the example (as a program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Listens on 127.0.0.1 from construction until Dispose, with a thread per connection.
    /// </summary>
    public class StandInServer : IDisposable
    {
        private const string LookupStatement = "SELECT ISNULL(COUNT(*), 0) FROM vwIdentityTable WHERE name = @name";

        private readonly TcpListener _listener;
        private readonly string[] _identityTables;

        /// <summary>
        /// Port 0 takes a free port; Port reads back the one in use.
        /// </summary>
        public StandInServer(int port, IEnumerable<string> identityTables)
        {
            _identityTables = identityTables.ToArray();
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(AcceptConnections) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>
        /// Usage: SqlServerStandIn PORT [TABLE_NAME ...]
        /// </summary>
        public static void Main(string[] args)
        {
            using (StandInServer server = new StandInServer(int.Parse(args[0]), args.Skip(1)))
            {
                Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + "; vwIdentityTable: " + string.Join(" ", server._identityTables));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void AcceptConnections()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
            catch (ObjectDisposedException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte type;
                        byte[] request = ReadMessage(stream, out type);
                        byte[] reply;
                        if (type == 0x12)
                            reply = PreLoginReply();
                        else if (type == 0x10)
                            reply = LoginReply();
                        else if (type == 0x03)
                            reply = RpcReply(request);
                        else
                            reply = ErrorReply();
                        WritePacket(stream, reply);
                    }
                }
                catch (IOException)
                {
                    // The client closed the connection.
                }
            }
        }

        /// <summary>
        /// Reads packets until the one whose status has the end-of-message bit and returns their
        /// payloads joined. The header's length is big-endian and counts the 8 header bytes.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                byte[] payload = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(payload);
                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 0x01) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static void WritePacket(Stream stream, byte[] payload)
        {
            int length = payload.Length + 8;
            byte[] header = { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 };
            stream.Write(header, 0, header.Length);
            stream.Write(payload, 0, payload.Length);
        }

        /// <summary>
        /// VERSION and ENCRYPTION = 0x02 (not supported), so the client uses no TLS. Offsets and
        /// lengths here are big-endian.
        /// </summary>
        private static byte[] PreLoginReply()
        {
            return new byte[]
            {
                0x00, 0, 11, 0, 6,
                0x01, 0, 17, 0, 1,
                0xFF,
                15, 0, 0x07, 0xD0, 0, 0,
                0x02
            };
        }

        /// <summary>
        /// The login is accepted without being read: a collation ENVCHANGE, a LOGINACK for TDS 7.4
        /// and a DONE.
        /// </summary>
        private static byte[] LoginReply()
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply);
            WriteToken(writer, 0xE3, body =>
            {
                body.Write((byte)7);
                body.Write((byte)5);
                body.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                body.Write((byte)0);
            });
            WriteToken(writer, 0xAD, body =>
            {
                body.Write((byte)1);
                body.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                WriteBVarChar(body, "SqlServerStandIn");
                body.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            WriteDone(writer, 0x0000, 0);
            return reply.ToArray();
        }

        /// <summary>
        /// Answers the lookup, sent as sp_executesql with the statement, its declaration and
        /// @name, with one INTN(4) row: how many started-with names equal @name (NULL equals none).
        /// </summary>
        private byte[] RpcReply(byte[] request)
        {
            List<KeyValuePair<string, string>> parameters;
            try
            {
                parameters = ReadExecuteSqlParameters(request);
            }
            catch (EndOfStreamException)
            {
                parameters = null;
            }
            if (parameters == null || parameters.Count != 3 || parameters[0].Value != LookupStatement || parameters[2].Key != "@name")
                return ErrorReply();

            string name = parameters[2].Value;
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply);
            writer.Write((byte)0x81);
            writer.Write((ushort)1);
            writer.Write(0u);
            writer.Write((ushort)0x0001);
            writer.Write((byte)0x26);
            writer.Write((byte)4);
            writer.Write((byte)0);
            writer.Write((byte)0xD1);
            writer.Write((byte)4);
            writer.Write(_identityTables.Count(table => table == name));
            WriteDone(writer, 0x0010, 1);
            return reply.ToArray();
        }

        /// <summary>
        /// Returns the name and text of each NVARCHAR parameter of an sp_executesql RPC, or null
        /// for any other procedure or parameter type.
        /// </summary>
        private static List<KeyValuePair<string, string>> ReadExecuteSqlParameters(byte[] request)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(request));
            reader.ReadBytes(reader.ReadInt32() - 4);
            if (reader.ReadUInt16() != 0xFFFF || reader.ReadUInt16() != 10)
                return null;
            reader.ReadUInt16();

            List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                reader.ReadByte();
                if (reader.ReadByte() != 0xE7)
                    return null;
                ushort maxLength = reader.ReadUInt16();
                reader.ReadBytes(5);
                string value = maxLength == 0xFFFF ? ReadPlpValue(reader) : ReadShortValue(reader);
                parameters.Add(new KeyValuePair<string, string>(name, value));
            }
            return parameters;
        }

        private static string ReadShortValue(BinaryReader reader)
        {
            ushort length = reader.ReadUInt16();
            return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
        }

        /// <summary>
        /// A value over 4000 characters: a total length (all ones for NULL), then chunks, each
        /// with its length, up to a chunk of length 0.
        /// </summary>
        private static string ReadPlpValue(BinaryReader reader)
        {
            if (reader.ReadUInt64() == ulong.MaxValue)
                return null;
            MemoryStream value = new MemoryStream();
            int chunkLength;
            while ((chunkLength = reader.ReadInt32()) != 0)
                value.Write(reader.ReadBytes(chunkLength), 0, chunkLength);
            return Encoding.Unicode.GetString(value.ToArray());
        }

        /// <summary>
        /// An ERROR token of class 16 and a DONE with the error bit, which the client raises as
        /// SqlException.
        /// </summary>
        private static byte[] ErrorReply()
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(reply);
            WriteToken(writer, 0xAA, body =>
            {
                const string message = "The SQL Server stand-in answers only the vwIdentityTable lookup.";
                body.Write(50000);
                body.Write((byte)1);
                body.Write((byte)16);
                body.Write((ushort)message.Length);
                body.Write(Encoding.Unicode.GetBytes(message));
                WriteBVarChar(body, "SqlServerStandIn");
                WriteBVarChar(body, "");
                body.Write(1);
            });
            WriteDone(writer, 0x0002, 0);
            return reply.ToArray();
        }

        private static void WriteToken(BinaryWriter writer, byte token, Action<BinaryWriter> writeBody)
        {
            MemoryStream body = new MemoryStream();
            writeBody(new BinaryWriter(body));
            writer.Write(token);
            writer.Write((ushort)body.Length);
            writer.Write(body.ToArray());
        }

        private static void WriteDone(BinaryWriter writer, ushort status, ulong rowCount)
        {
            writer.Write((byte)0xFD);
            writer.Write(status);
            writer.Write((ushort)0);
            writer.Write(rowCount);
        }

        private static void WriteBVarChar(BinaryWriter writer, string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
