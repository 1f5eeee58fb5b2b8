/*
 * Compresses text or a stream's bytes with bzip2 into a new MemoryStream and decompresses them
 * back; each Archive closes the compressor before returning, and Extract copies the decompressed
 * data out in 8 KB chunks.
 */
using System.Linq;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip;

namespace IS.GTNExpert.Platform.SyncDB
{
    public static class ZipMethods
    {
        public static MemoryStream Archive(StringBuilder xmlString)
        {
            // create a stream to hold the archive
            MemoryStream stream = new MemoryStream();
            using (BZip2OutputStream bzipStream = new BZip2OutputStream(stream))
            {
                // Extract yields these UTF-8 bytes, not text.
                byte[] packBytes = Encoding.UTF8.GetBytes(xmlString.ToString());
                // write packet to the bzip  stream
                bzipStream.Write(packBytes, 0, packBytes.Length);

                // compressing
                bzipStream.Close();
            }

            // Close has already flushed the final compressed block into stream.
            return stream;
        }

        public static MemoryStream Archive(MemoryStream stream)
        {
            // create a stream to hold the archive
            MemoryStream outStream = new MemoryStream();
            using (BZip2OutputStream bzipOutStream = new BZip2OutputStream(outStream))
            {
                // ToArray takes the whole buffer regardless of Position.
                byte[] packBytes = stream.ToArray();
                // write packet to the bzip outputstream
                bzipOutStream.Write(packBytes, 0, packBytes.Length);

                // compressing
                bzipOutStream.Close();
            }

            return outStream;
        }

        public static MemoryStream Extract(MemoryStream downloadStream)
        {
            MemoryStream stream = new MemoryStream();

            // Reading starts at downloadStream's current Position, so callers must rewind it after
            // writing.
            using (BZip2InputStream bzipStream = new BZip2InputStream(downloadStream))
            {
                int bytesRead = 0;
                byte[] tempBuffer = new byte[8192];

                while ((bytesRead = bzipStream.Read(tempBuffer, 0, tempBuffer.Length)) > 0)
                {
                    // Writes only bytesRead, since a chunk may be shorter than the buffer.
                    stream.Write(tempBuffer, 0, bytesRead);
                }
            }

            // Position is left at the end, so rewind before reading.
            return stream;
        }
    }

}
