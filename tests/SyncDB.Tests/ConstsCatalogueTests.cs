/*
 * Checks the Consts catalogues against each other. Every table in the four upload and download
 * lists must have a batch size above 0 in TableCountRecords and an entry in TableNames, and every
 * display name must be wrapped in double quotes.
 */
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Platform.SyncDB;
using Xunit;

namespace IS.GTNExpert.Platform.SyncDB.Tests
{
    /// <summary>
    /// The table catalogues: every listed table has a batch size and a quoted display name.
    /// </summary>
    public class ConstsCatalogueTests
    {
        [Fact]
        public void EveryListedTable_HasBatchSizeAndDisplayName()
        {
            // A table that appears in several lists is simply checked once per list.
            IEnumerable<string> listed = Consts.TablesToUpload
                .Concat(Consts.TablesToDownload)
                .Concat(Consts.TablesToDownloadOnlyReferences)
                .Concat(Consts.TablesToDownloadViews);

            foreach (string table in listed)
            {
                Assert.True(Consts.TableCountRecords.TryGetValue(table, out int batch) && batch > 0, table + " has no batch size above 0");
                Assert.True(Consts.TableNames.ContainsKey(table), table + " has no display name");
            }
        }

        [Fact]
        public void EveryDisplayName_IsEnclosedInDoubleQuotes()
        {
            foreach (KeyValuePair<string, string> name in Consts.TableNames)
            {
                // Length above 1 rejects a lone quote character, which would both start and end
                // with a quote.
                Assert.True(name.Value.Length > 1 && name.Value.StartsWith("\"") && name.Value.EndsWith("\""), name.Key + ": " + name.Value);
            }
        }
    }
}
