/*
 * StandInFixture starts StandInServer on a free loopback port, lists four names in its
 * vwIdentityTable and sets the shared connection string. xUnit creates one fixture for the class,
 * and each test opens its own SqlConnection to it. Each test compares a Consts template with its
 * raw template constants, expecting the identity wrapper only for names the view lists, so the
 * lookup's count of 1 or 0 decides between a wrapped and a bare template.
 */
using System;
using System.Data.SqlClient;
using IS.GTNExpert.Platform.SyncDB;
using SqlServerStandIn;
using Xunit;

namespace IS.GTNExpert.Platform.SyncDB.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free loopback port, with the names its vwIdentityTable
    /// lists, and points ConnectionConsts.ConnectionStringClient at it.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port. Names match exactly as written, so "ExamSet"
        /// without schema brackets matches only that spelling.
        /// </summary>
        public readonly StandInServer Server = new StandInServer(0, new[] { "[dbo].[vwCarSet]", "[dbo].[PersonSet]", "[dbo].[CarSet]", "ExamSet" });

        public StandInFixture()
        {
            // xUnit builds the class fixture before any test instance, so this string is in place
            // when the test constructor opens its connection.
            ConnectionConsts.ConnectionStringClient = "Data Source=127.0.0.1," + Server.Port + ";User Id=sa;Password=stand-in;Connect Timeout=10";
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// The three merge templates, through a real SqlConnection: the identity wrapper comes exactly
    /// when vwIdentityTable lists the table.
    /// </summary>
    public class MergeCommandTests : IClassFixture<StandInFixture>, IDisposable
    {
        /// <summary>
        /// Trigger-disabled tables get their merge placed between these two strings, inside one
        /// transaction.
        /// </summary>
        private const string DisableTriggersStart = "begin transaction; insert into DisableTriggersSet (disable) Values (1); ";
        private const string DisableTriggersEnd = " delete from DisableTriggersSet; commit;";

        private readonly SqlConnection _connection;

        /// <summary>
        /// The fixture argument is taken so that xUnit creates the fixture, and sets the connection
        /// string, before this constructor reads it.
        /// </summary>
        public MergeCommandTests(StandInFixture standIn)
        {
            _connection = new SqlConnection(ConnectionConsts.ConnectionStringClient);
            _connection.Open();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        /// <summary>
        /// The {0} placeholders stay literal because templates are compared before string.Format.
        /// The wrapper saves IDENT_CURRENT, allows explicit ids during the merge, and reseeds only
        /// if the identity value moved.
        /// </summary>
        private static string IdentityWrapped(string command)
        {
            return "BEGIN TRANSACTION;" + Environment.NewLine +
                "DECLARE @last_id bigint;" + Environment.NewLine +
                "SELECT @last_id=IDENT_CURRENT('{0}');" + Environment.NewLine +
                "SET IDENTITY_INSERT {0} ON;" + Environment.NewLine +
                command + Environment.NewLine +
                "SET IDENTITY_INSERT {0} OFF;" + Environment.NewLine +
                "IF (@last_id <> IDENT_CURRENT('{0}')) DBCC CHECKIDENT ('{0}', RESEED, @last_id);" + Environment.NewLine +
                "COMMIT;";
        }

        [Fact]
        public void MergeInsert_RegistryView_GetsIdOnlyMerge()
        {
            // vwCarSet is listed in the view and vwCertificateSet is not, so the same template
            // comes back wrapped for the first and bare for the second.
            Assert.Equal(IdentityWrapped(Consts._mergeInsertVwCommand), Consts.GetMergeInsertCommand(_connection, "[dbo].[vwCarSet]"));
            Assert.Equal(Consts._mergeInsertVwCommand, Consts.GetMergeInsertCommand(_connection, "[dbo].[vwCertificateSet]"));
        }

        [Fact]
        public void MergeInsert_TriggerDisabledTable_GetsDisableTriggersTransaction()
        {
            string disabled = DisableTriggersStart + Consts._mergeInsertCommand + DisableTriggersEnd;

            Assert.Equal(IdentityWrapped(disabled), Consts.GetMergeInsertCommand(_connection, "[dbo].[PersonSet]"));
            // OperationSet is not listed, so it gets the trigger-disabled transaction without the
            // identity wrapper.
            Assert.Equal(disabled, Consts.GetMergeInsertCommand(_connection, "[dbo].[OperationSet]"));
        }

        [Fact]
        public void MergeInsert_OtherTable_GetsMainMerge()
        {
            Assert.Equal(IdentityWrapped(Consts._mergeInsertCommand), Consts.GetMergeInsertCommand(_connection, "[dbo].[CarSet]"));
            Assert.Equal(Consts._mergeInsertCommand, Consts.GetMergeInsertCommand(_connection, "[dbo].[InstitutionSet]"));
        }

        [Fact]
        public void MergeInsert_FormattedWithTableName_PutsNameWherePlaceholderStood()
        {
            // Seven arguments fill {0} to {6}. The checks show the table name landing in every
            // identity statement and the MERGE target, and "Car" and "5" forming
            // fnReplicationCarData(5,...). No brace left means every placeholder was filled.
            string sql = string.Format(Consts.GetMergeInsertCommand(_connection, "[dbo].[CarSet]"), "[dbo].[CarSet]", "1 AS Id", "o.Name = n.Name", "Id", "n.Id", "Car", "5");

            Assert.Contains("SET IDENTITY_INSERT [dbo].[CarSet] ON;", sql);
            Assert.Contains("MERGE [dbo].[CarSet] WITH (HOLDLOCK)", sql);
            Assert.Contains("SET IDENTITY_INSERT [dbo].[CarSet] OFF;", sql);
            Assert.Contains("DBCC CHECKIDENT ('[dbo].[CarSet]', RESEED, @last_id)", sql);
            Assert.Contains("fnReplicationCarData(5,n.InspectorateId)", sql);
            Assert.DoesNotContain("{", sql);
        }

        [Fact]
        public void RegionMergeInsert_ListedTable_GetsIdentityInsertOnAndOffAroundMerge()
        {
            // The region template's identity wrapper is only SET IDENTITY_INSERT ON and OFF, with
            // no saved IDENT_CURRENT or reseed. For PersonSet both statements sit inside the
            // trigger-disabled transaction.
            Assert.Equal(DisableTriggersStart + "SET IDENTITY_INSERT {0} ON;" + Consts._mergeInsertCommand + " SET IDENTITY_INSERT {0} OFF;" + DisableTriggersEnd,
                Consts.GetRegionMergeInsertCommand(_connection, "[dbo].[PersonSet]"));
            Assert.Equal("SET IDENTITY_INSERT {0} ON;" + Consts._mergeInsertCommand + " SET IDENTITY_INSERT {0} OFF;",
                Consts.GetRegionMergeInsertCommand(_connection, "[dbo].[CarSet]"));
            // InstitutionSet is neither listed nor trigger-disabled, so it gets the bare main
            // template.
            Assert.Equal(Consts._mergeInsertCommand, Consts.GetRegionMergeInsertCommand(_connection, "[dbo].[InstitutionSet]"));
        }

        [Fact]
        public void MergeExamInsert_ExamTable_GetsExamMerge_OtherNameGetsNull()
        {
            // ExamSet is listed and comes back wrapped, ExamineeSet is not listed and comes back
            // bare, and a non-exam table gets null.
            Assert.Equal(IdentityWrapped(Consts._mergeInsertExamCommand), Consts.GetMergeExamInsertCommand(_connection, "ExamSet"));
            Assert.Equal(Consts._mergeInsertExamCommand, Consts.GetMergeExamInsertCommand(_connection, "ExamineeSet"));
            Assert.Null(Consts.GetMergeExamInsertCommand(_connection, "[dbo].[InstitutionSet]"));
        }

        [Fact]
        public void NullTableName_GetsNoIdentityWrapper()
        {
            // A null name gets the bare main template from both methods, the same as an unlisted
            // table.
            Assert.Equal(Consts._mergeInsertCommand, Consts.GetMergeInsertCommand(_connection, null));
            Assert.Equal(Consts._mergeInsertCommand, Consts.GetRegionMergeInsertCommand(_connection, null));
        }
    }
}
