/*
 * Round-trips sync-package text through ZipMethods, starting once from a StringBuilder and once
 * from a byte stream, and expects the same UTF-8 text back. It also checks that Extract throws on
 * plain text bytes.
 */
using System;
using System.IO;
using System.Text;
using IS.GTNExpert.Platform.SyncDB;
using Xunit;

namespace IS.GTNExpert.Platform.SyncDB.Tests
{
    /// <summary>
    /// Sync-package compression: what Archive packs, Extract gives back as the same UTF-8 text.
    /// </summary>
    public class ZipMethodsTests
    {
        /// <summary>
        /// The Cyrillic text checks that multi-byte UTF-8 characters survive the round trip.
        /// </summary>
        private const string Xml = "<Package><Table Name=\"[dbo].[PersonSet]\">Иванов Пётр</Table></Package>";

        [Fact]
        public void ArchiveOfText_ExtractsToSameUtf8Text()
        {
            MemoryStream archive = ZipMethods.Archive(new StringBuilder(Xml));

            // Extract reads from a new stream over the archive bytes, positioned at 0.
            MemoryStream extracted = ZipMethods.Extract(new MemoryStream(archive.ToArray()));

            Assert.Equal(Xml, Encoding.UTF8.GetString(extracted.ToArray()));
        }

        [Fact]
        public void ArchiveOfStream_ExtractsToSameBytes()
        {
            // A MemoryStream built from a byte array starts at position 0, so Archive sees the
            // whole text.
            MemoryStream source = new MemoryStream(Encoding.UTF8.GetBytes(Xml));

            MemoryStream archive = ZipMethods.Archive(source);
            MemoryStream extracted = ZipMethods.Extract(new MemoryStream(archive.ToArray()));

            Assert.Equal(Xml, Encoding.UTF8.GetString(extracted.ToArray()));
        }

        [Fact]
        public void Extract_OfBytesThatAreNotBzip2_Throws()
        {
            MemoryStream notBzip2 = new MemoryStream(Encoding.UTF8.GetBytes(Xml));

            // ThrowsAny accepts any exception type, since the test does not fix which one Extract
            // raises.
            Assert.ThrowsAny<Exception>(() => ZipMethods.Extract(notBzip2));
        }
    }
}
