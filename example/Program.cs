/*
 * Reads a connection string and table names from the arguments and, for each table, prints its
 * display name, its batch size and the three merge templates Consts builds over one open
 * connection. It then packs the printed report with ZipMethods and unpacks it again, printing the
 * UTF-8 size, the archive size and whether the text came back unchanged.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using IS.GTNExpert.Platform.SyncDB;

namespace SyncExample
{
    /// <summary>
    /// A caller's sync step: for each table it prints the catalogue entries and the merge templates,
    /// then round-trips what it printed through the package compression.
    /// Usage: SyncExample CONNECTION_STRING TABLE_NAME ...
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments, args[0] throws IndexOutOfRangeException before any connection is
            // attempted.
            ConnectionConsts.ConnectionStringClient = args[0];
            StringBuilder report = new StringBuilder();
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringClient))
            {
                connection.Open();
                // Starts at 1 because args[0] is the connection string; with that argument alone
                // the loop does nothing and an empty report is archived.
                for (int i = 1; i < args.Length; i++)
                {
                    string table = args[i];
                    string displayName;
                    int batchSize;
                    report.AppendLine("== " + table);
                    // TryGetValue prints "(none)" for a table missing from a catalogue instead of
                    // throwing KeyNotFoundException.
                    report.AppendLine("display name: " + (Consts.TableNames.TryGetValue(table, out displayName) ? displayName : "(none)"));
                    report.AppendLine("batch size: " + (Consts.TableCountRecords.TryGetValue(table, out batchSize) ? batchSize.ToString() : "(none)"));
                    report.AppendLine("local merge: " + Consts.GetMergeInsertCommand(connection, table));
                    report.AppendLine("region merge: " + Consts.GetRegionMergeInsertCommand(connection, table));
                    // The exam template is null for a table that is not an exam table, so its line
                    // is printed only when one comes back.
                    string examMerge = Consts.GetMergeExamInsertCommand(connection, table);
                    if (examMerge != null)
                        report.AppendLine("exam merge: " + examMerge);
                }
            }
            Console.Write(report);

            // ToArray copies the archive bytes, so Extract reads a fresh stream that starts at
            // position 0.
            byte[] archive = ZipMethods.Archive(report).ToArray();
            MemoryStream extracted = ZipMethods.Extract(new MemoryStream(archive));
            string text = Encoding.UTF8.GetString(extracted.ToArray());
            Console.WriteLine("package: " + Encoding.UTF8.GetByteCount(report.ToString()) + " bytes, archived: " + archive.Length + " bytes");
            // Compares the extracted bytes, decoded as UTF-8, with the report text that was
            // archived.
            Console.WriteLine("extracted text unchanged: " + (text == report.ToString()));
        }
    }
}
