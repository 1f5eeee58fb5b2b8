/*
 * Builds T-SQL MERGE command templates that write one source row into a SQL Server table, and
 * holds the table lists, captions and per-table numbers that go with them. Each builder picks a
 * MERGE template by exact table name and may wrap it so a marker row sits in DisableTriggersSet
 * for the span of the merge. It then asks vwIdentityTable, over the connection it is given,
 * whether the table needs explicit-id wrapping. The returned text keeps its {0}–{6} placeholders
 * unfilled, and the {0} in every wrapper must receive the same target table name as the MERGE. The
 * static lists and dictionaries are plain data keyed by bracketed, schema-qualified names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;

namespace IS.GTNExpert.Platform.SyncDB
{
    /// <summary>
    /// All members are static and the class keeps no per-call state. The builders compute their
    /// text from their arguments and one database query, while the public lists and dictionaries
    /// are created once by the field initializers on first use of the class. Those fields are
    /// public and not readonly, so any code can add to or replace them, and every later reader sees
    /// the change. A duplicate key in either dictionary initializer throws during that first
    /// initialization, and every member of Consts then fails with TypeInitializationException.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Builds the region-side MERGE text for one table. It always starts from
        /// _mergeInsertCommand, so even a view name gets the fnReplication filter on this path.
        /// From the outside in, the nesting is the trigger-marker transaction (for listed tables
        /// only), then the identity switch from GetRegionIdentityString, then the MERGE. For
        /// "[dbo].[PersonSet]" with a matching vwIdentityTable row the result reads: begin
        /// transaction; insert marker; SET IDENTITY_INSERT {0} ON; MERGE …; SET IDENTITY_INSERT {0}
        /// OFF; delete from DisableTriggersSet; commit. Each call queries the database once.
        /// </summary>
        public static string GetRegionMergeInsertCommand(SqlConnection connection, string tableName)
        {
            // Names are compared with ==, an ordinal case-sensitive test, so only the bracketed,
            // schema-qualified spelling matches. "dbo.PersonSet", "[dbo].[personset]" and null all
            // take the plain branch. This set of names is the same as the one in
            // GetMergeInsertCommand, so a table added to only one of them gets the
            // DisableTriggersSet wrapper on one path and not the other. The trailing delete has no
            // WHERE clause and clears every row of DisableTriggersSet, not just the row inserted
            // before the merge.
            if (tableName == "[dbo].[OperationSet]" || 
                tableName == "[dbo].[OperationSet_AdministrativeAdmonishment]" || 
                tableName == "[dbo].[OperationSet_AdministrativePrescription]" ||
                tableName == "[dbo].[OperationSet_AdministrativeViolation]" ||
                tableName == "[dbo].[OperationSet_AttractionCheckupOtherInspectorate]" ||
                tableName == "[dbo].[OperationSet_AttractionDeregistrationOperation]" ||
                tableName == "[dbo].[OperationSet_AttractionOperation]" ||
                tableName == "[dbo].[OperationSet_CarDeregistrationOperation]" ||
                tableName == "[dbo].[OperationSet_CarOperation]" ||
                tableName == "[dbo].[OperationSet_CertificateIssueOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupRegisteredCarOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]" ||
                tableName == "[dbo].[OperationSet_CommonCertificateOperation]" ||
                tableName == "[dbo].[OperationSet_MortgageOperation]" ||
                tableName == "[dbo].[OperationSet_Presentment]" ||
                tableName == "[dbo].[OperationSet_Taxi]" ||
                tableName == "[dbo].[OperationSet_TempCertificateIssueOperation]" ||
                tableName == "[dbo].[OperationSet_TempRegistrationOperation]" ||
                tableName == "[dbo].[OperationSet_TimeResolutionIssueOperation]" ||
                tableName == "[dbo].[OperationSet_TradingOrganizationIssueWaybill]" ||
                tableName == "[dbo].[OperationSet_TransitIssuance]" ||
                tableName == "[dbo].[MortgagedCarSet]" ||
                tableName == "[dbo].[MortgageCompanySet]" ||
                tableName == "[dbo].[MortgageRemovalSet]" ||
                tableName == "[dbo].[LeasingSet]" ||
                tableName == "[dbo].[LeasingCompanySet]" ||
                tableName == "[dbo].[LeasingRemovalSet]" ||
                tableName == "[dbo].[OsagoSet]" ||
                tableName == "[dbo].[InsuranceCompanySet]" ||
                tableName == "[dbo].[CarConstraintSet]" ||
                tableName == "[dbo].[CarConstraintTypeSet]" ||
                tableName == "[dbo].[CarConstraintRemovalSet]" ||
                tableName == "[dbo].[CarConstraintCarConstraintTypeSet]" ||
                tableName == "[dbo].[AggregateDocumentSet]" ||
                tableName == "[dbo].[OwnershipDocumentSet]" ||
                tableName == "[dbo].[AdministrationViolationDecisionSet]" ||
                tableName == "[dbo].[GibddDeprivationSet]" ||
                tableName == "[dbo].[GuardControlSet]" ||
                tableName == "[dbo].[RegionOptionSet]" ||
                tableName == "[dbo].[PersonSet]"
                )
                return @"begin transaction; insert into DisableTriggersSet (disable) Values (1); " + GetRegionIdentityString(connection, tableName, _mergeInsertCommand) + @" delete from DisableTriggersSet; commit;";
            else
                return GetRegionIdentityString(connection, tableName, _mergeInsertCommand);
        }

        /// <summary>
        /// Region-side identity wrapper. It switches explicit-id insertion on around the command and
        /// off again after it, so the next table can switch it on; it does not save or restore
        /// IDENT_CURRENT. Merged Ids can therefore advance the seed on this path.
        /// </summary>
        private static string GetRegionIdentityString(SqlConnection connection, string tableName, string commandText)
        {
            // Asks whether vwIdentityTable has a row whose name equals tableName exactly as
            // passed, brackets and schema included, so a hit depends on the view holding names in
            // that same form. ExecuteScalar needs the connection to be open already and throws
            // InvalidOperationException on a closed one. The lookup costs one round trip every
            // time a command is built.
            var command = new SqlCommand("SELECT ISNULL(COUNT(*), 0) FROM vwIdentityTable WHERE name = @name", connection);
            // A SqlParameter whose value is null counts as not supplied and makes the query fail,
            // so null is sent as DBNull.Value instead. Under the default ANSI_NULLS setting, name
            // = NULL is never true. A null tableName therefore gives a count of 0, and the text
            // comes back without the identity switch.
            command.Parameters.AddWithValue("@name", (object)tableName ?? DBNull.Value);
            // ExecuteScalar returns the COUNT result as an int, so this cast holds; a count of 0
            // means the table has no identity column to handle, and the text comes back unchanged.
            if ((int)command.ExecuteScalar() > 0)
            {
                // The {0} here is left unformatted, like the MERGE's own {0}, so filling the whole
                // text with one table name points both switches and the merge at that table. Only
                // the ON/OFF pair is added, with no transaction and no reseed. On the region path
                // the surrounding transaction comes from the trigger wrapper, and for tables
                // outside that list the three statements run without one.
                return "SET IDENTITY_INSERT {0} ON;" + commandText + " SET IDENTITY_INSERT {0} OFF;";
            }
            else
                return commandText;
        }

        /// <summary>
        /// Builds the MERGE text for non-region targets. It picks one of two templates, adds the
        /// DisableTriggersSet wrapper where the name is listed, then hands the result to
        /// GetIdentityString, which may add the identity switch and the seed restore around it. The
        /// nesting is the reverse of GetRegionMergeInsertCommand: here the identity transaction is
        /// outermost and the trigger wrapper sits inside it. For example, "[dbo].[vwCarSet]" gets
        /// the view template alone, "[dbo].[CarSet]" gets the filtered template alone, and
        /// "[dbo].[OsagoSet]" gets the filtered template inside the trigger wrapper.
        /// </summary>
        public static string GetMergeInsertCommand(SqlConnection connection, string tableName)
        {
            // Every branch of the chain below assigns commandText, so GetIdentityString never
            // receives null from this method.
            string commandText = null;
            // Only these four view names take the template without the fnReplication filter.
            // "[dbo].[vwLogDeleteSet]" also appears in TablesToDownloadViews, but it falls through
            // to the final else and gets the filtered template. The test is the same exact,
            // case-sensitive string equality used elsewhere in this class.
            if (tableName == "[dbo].[vwCarSet]" ||
                tableName == "[dbo].[vwCertificateSet]" ||
                tableName == "[dbo].[vwAdministrativeViolationSet]" ||
                tableName == "[dbo].[vwCheckupTempRegistrationSet]")
            {
                // This template uses only placeholders 0 to 4. String.Format ignores surplus
                // arguments, so text built here can be filled with the same seven values as the
                // filtered template without error.
                commandText = _mergeInsertVwCommand;
            }
            else if (tableName == "[dbo].[OperationSet]" ||
                tableName == "[dbo].[OperationSet_AdministrativeAdmonishment]" ||
                tableName == "[dbo].[OperationSet_AdministrativePrescription]" ||
                tableName == "[dbo].[OperationSet_AdministrativeViolation]" ||
                tableName == "[dbo].[OperationSet_AttractionCheckupOtherInspectorate]" ||
                tableName == "[dbo].[OperationSet_AttractionDeregistrationOperation]" ||
                tableName == "[dbo].[OperationSet_AttractionOperation]" ||
                tableName == "[dbo].[OperationSet_CarDeregistrationOperation]" ||
                tableName == "[dbo].[OperationSet_CarOperation]" ||
                tableName == "[dbo].[OperationSet_CertificateIssueOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupRegisteredCarOperation]" ||
                tableName == "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]" ||
                tableName == "[dbo].[OperationSet_CommonCertificateOperation]" ||
                tableName == "[dbo].[OperationSet_MortgageOperation]" ||
                tableName == "[dbo].[OperationSet_Presentment]" ||
                tableName == "[dbo].[OperationSet_Taxi]" ||
                tableName == "[dbo].[OperationSet_TempCertificateIssueOperation]" ||
                tableName == "[dbo].[OperationSet_TempRegistrationOperation]" ||
                tableName == "[dbo].[OperationSet_TimeResolutionIssueOperation]" ||
                tableName == "[dbo].[OperationSet_TradingOrganizationIssueWaybill]" ||
                tableName == "[dbo].[OperationSet_TransitIssuance]" ||
                tableName == "[dbo].[MortgagedCarSet]" ||
                tableName == "[dbo].[MortgageCompanySet]" ||
                tableName == "[dbo].[MortgageRemovalSet]" ||
                tableName == "[dbo].[LeasingSet]" ||
                tableName == "[dbo].[LeasingCompanySet]" ||
                tableName == "[dbo].[LeasingRemovalSet]" ||
                tableName == "[dbo].[OsagoSet]" ||
                tableName == "[dbo].[InsuranceCompanySet]" ||
                tableName == "[dbo].[CarConstraintSet]" ||
                tableName == "[dbo].[CarConstraintTypeSet]" ||
                tableName == "[dbo].[CarConstraintRemovalSet]" ||
                tableName == "[dbo].[CarConstraintCarConstraintTypeSet]" ||
                tableName == "[dbo].[AggregateDocumentSet]" ||
                tableName == "[dbo].[OwnershipDocumentSet]" ||
                tableName == "[dbo].[AdministrationViolationDecisionSet]" ||
                tableName == "[dbo].[GibddDeprivationSet]" ||
                tableName == "[dbo].[GuardControlSet]" ||
                tableName == "[dbo].[RegionOptionSet]" ||
                tableName == "[dbo].[PersonSet]"
                )
            {
                // When GetIdentityString adds its own BEGIN TRANSACTION around this text, this
                // inner begin/commit pair nests inside it. In SQL Server an inner COMMIT only
                // lowers @@TRANCOUNT, so the marker row, the merge, the delete and the reseed
                // become durable together at the outer COMMIT. For a table without an identity
                // row, this wrapper is the only transaction. The marker insert writes only the
                // disable column, so any other column of DisableTriggersSet must accept a default
                // or null.
                commandText = @"begin transaction; insert into DisableTriggersSet (disable) Values (1); " + _mergeInsertCommand + @" delete from DisableTriggersSet; commit;";
            }
            else
            {
                // The default template requires equal Ids and also requires fnReplication{5}Data
                // to return the row, so the text needs all seven placeholder values when it is
                // filled.
                commandText = _mergeInsertCommand;
            }
            // All three branches end here, so every result passes through the identity test and
            // costs one query.
            return GetIdentityString(connection, tableName, commandText);
        }

        /// <summary>
        /// Builds the MERGE text for the four exam tables, which match on institution keys rather
        /// than on Id alone. Unlike every other name in this class, these are compared without
        /// schema or brackets, so "[dbo].[ExamSet]" does not match. This path adds no
        /// DisableTriggersSet wrapper. The same unbracketed name is then used for the
        /// vwIdentityTable lookup.
        /// </summary>
        public static string GetMergeExamInsertCommand(SqlConnection connection, string tableName)
        {
            // For any name other than the four below, commandText stays null. If the identity
            // lookup finds no row, GetIdentityString then returns null. If it finds one, string
            // concatenation treats the null as empty, so the returned wrapper surrounds no MERGE
            // at all.
            string commandText = null;
            if (tableName == "ExamSet" ||
                tableName == "ExamineeSet" ||
                tableName == "ExamineeExamSet" ||
                tableName == "ExamineeEducationDocumentSet")
            {
                // The exam template needs only placeholders 0 to 4, and no trigger wrapper is
                // placed around it.
                commandText = _mergeInsertExamCommand;
            }
            // Passing through GetIdentityString means that, for a name with an identity row, the
            // exam text also gets the explicit-id switch and the seed restore, as non-region
            // tables do.
            return GetIdentityString(connection, tableName, commandText); 
        }

        /// <summary>
        /// Returns command unchanged when the table has no vwIdentityTable row. Otherwise it wraps
        /// the command in a transaction that saves IDENT_CURRENT, switches explicit-id inserts on,
        /// runs the command, switches them off and reseeds if the value moved. The table name
        /// reaches IDENT_CURRENT and DBCC CHECKIDENT as '{0}' inside single quotes, so the filled
        /// value becomes a string literal there and an identifier elsewhere. Bracketed and plain
        /// names both work in either spot. The lines are joined with Environment.NewLine, which
        /// T-SQL treats as whitespace.
        /// </summary>
        private static string GetIdentityString(SqlConnection connection, string tableName, string command)
        {
            // This is the same existence test as in GetRegionIdentityString: an exact name match,
            // an open connection and one round trip per call.
            SqlCommand comm = new SqlCommand("SELECT ISNULL(COUNT(*), 0) FROM vwIdentityTable WHERE name = @name", connection);
            // As in GetRegionIdentityString, null goes out as DBNull.Value, matches no row, and
            // leaves the command unwrapped.
            comm.Parameters.AddWithValue("@name", (object)tableName ?? DBNull.Value);
            // ExecuteScalar returns the COUNT as a boxed int, and unboxing must name the exact
            // type. If the query used COUNT_BIG, it would return a long, and this cast would throw
            // InvalidCastException.
            if ((int)comm.ExecuteScalar() > 0)
            {
                // Wraps a merge into an identity column in explicit-id mode. The current identity
                // value is saved before the merge, and the merge then writes Ids taken from the
                // source. Explicit inserts can move the seed forward, and the reseed below puts it
                // back. For example, if IDENT_CURRENT is 500 and a row arrives with Id 9000, the
                // seed becomes 9000; it is reseeded to 500, so the next locally generated Id is
                // 501 again. Explicit-id mode is switched off after the merge, because a session can
                // have it on for one table only. The saved value and the reseed sit in one
                // transaction, so a failed merge leaves the seed untouched.
                return "BEGIN TRANSACTION;" + Environment.NewLine +
                    "DECLARE @last_id bigint;" + Environment.NewLine +
                    "SELECT @last_id=IDENT_CURRENT('{0}');" + Environment.NewLine +
                    "SET IDENTITY_INSERT {0} ON;" + Environment.NewLine +
                    command + Environment.NewLine +
                    "SET IDENTITY_INSERT {0} OFF;" + Environment.NewLine +
                    "IF (@last_id <> IDENT_CURRENT('{0}')) DBCC CHECKIDENT ('{0}', RESEED, @last_id);" + Environment.NewLine +
                    "COMMIT;";
            }
            // With no identity row, no transaction or seed handling is added and the text runs as
            // written, so only tables in the trigger list carry a transaction of their own. A null
            // command passes through as null.
            return command;
        }

        /// <summary>
        /// Filtered MERGE template. {0} is the target table, {1} the select list that forms source
        /// row n, {2} the SET assignments, {3} the insert column list and {4} the insert values.
        /// {5} and {6} pick and feed the function: a value V for {5} names
        /// [dbo].fnReplicationVData, which is called with {6} and n.InspectorateId. The source
        /// SELECT has no FROM here, so {1} must produce Id and InspectorateId columns. A target row
        /// counts as matched only when the Ids are equal and the function returns a row with that
        /// Id; otherwise the NOT MATCHED insert branch runs.
        /// </summary>
        public static string _mergeInsertCommand = @"MERGE {0} WITH (HOLDLOCK) AS o USING (SELECT {1}) AS n ON o.Id = n.Id AND (SELECT Count(*) From [dbo].fnReplication{5}Data({6},n.InspectorateId) tt WHERE Id=n.Id)>0 WHEN MATCHED THEN UPDATE SET {2} WHEN NOT MATCHED THEN INSERT ({3}) VALUES ({4});";
        /// <summary>
        /// Has the same shape without the function test, so a row matches on Id alone and only
        /// placeholders 0 to 4 are used. HOLDLOCK in all three templates takes serializable range
        /// locks on the target, so no other session can insert the same key between the match test
        /// and this statement's insert. SQL Server requires the closing semicolon after a MERGE.
        /// </summary>
        public static string _mergeInsertVwCommand = @"MERGE {0} WITH (HOLDLOCK) AS o USING (SELECT {1}) AS n ON o.Id = n.Id WHEN MATCHED THEN UPDATE SET {2} WHEN NOT MATCHED THEN INSERT ({3}) VALUES ({4});";
        /// <summary>
        /// Exam MERGE template with two match modes, chosen per source row. If n.Inspection_Id is
        /// NULL, a target row matches when Institution_Guid and Institution_Id are both equal. If
        /// it is not NULL, the target's Id must equal it and the institution keys are ignored. For
        /// example, a source row with Inspection_Id 42 updates target row 42. A row with
        /// Inspection_Id NULL and Institution_Id 7 updates the row holding Institution_Id 7 with
        /// the same Institution_Guid, or is inserted if there is none. The source must expose all
        /// three columns.
        /// </summary>
        public static string _mergeInsertExamCommand = @"MERGE {0} WITH (HOLDLOCK) AS o USING (SELECT {1}) AS n ON (n.Inspection_Id IS NULL AND o.Institution_Guid = n.Institution_Guid AND o.Institution_Id = n.Institution_Id) OR (n.Inspection_Id IS NOT NULL AND o.Id=n.Inspection_Id) WHEN MATCHED THEN UPDATE SET {2} WHEN NOT MATCHED THEN INSERT ({3}) VALUES ({4});";

        /// <summary>
        /// Table names for the upload direction, in bracketed, schema-qualified form. A List keeps
        /// insertion order, so anything iterating it sees the tables in exactly this sequence.
        /// List.Contains compares ordinally and case-sensitively, so lookups must use the same
        /// spelling. The names have the same form as the keys of TableNames and TableCountRecords.
        /// PhotocopySet and InspectorateSyncSet appear here but not in TablesToDownload,
        /// CarConstraintTypeSet is absent here, and no view names are listed.
        /// </summary>
        public static List<string> TablesToUpload = new List<string>()
        {
            "[dbo].[LogDeleteSet]",
            "[dbo].[PhotocopySet]",
            "[dbo].[InstitutionSet]",
            "[dbo].[AttractionInstallationPositionSet]",
            "[dbo].[AttractionSupplierSet]",
            "[dbo].[QualificationSet]",
            "[dbo].[TenantSet]",
            "[dbo].[AttractionCertificateCenterSet]",
            "[dbo].[EngineModelSet]",
            "[dbo].[AccidentSet]",
            "[dbo].[AttractionOriginFactorySet]",
            "[dbo].[AttractionMarkSet]",
            "[dbo].[CertificateSpecialMarkSet]",
            "[dbo].[LeasingCompanySet]",
            "[dbo].[MortgageCompanySet]",
            "[dbo].[InsuranceCompanySet]",
            "[dbo].[TempRegistrationOwnerSet]",
            "[dbo].[SetOfParametersSet]",
            "[dbo].[StealingSet]",
            "[dbo].[GibddDeprivationSet]",
            "[dbo].[OriginFactorySet]",
            "[dbo].[PersonSet]",
            "[dbo].[WriteOffActSet]",
            "[dbo].[PersonSet_PhysicalPerson]",
            "[dbo].[PersonSet_JuridicalPerson]",
            "[dbo].[PaymentDocumentSet]",
            "[dbo].[StealingSpecialDocumentSet]",
            "[dbo].[OperationSet]",
            "[dbo].[OperationSet_AdministrativeAdmonishment]",
            "[dbo].[OperationSet_Presentment]",
            "[dbo].[CarNameSet]",
            "[dbo].[CertificateSet]",
            "[dbo].[AttractionCertificateSet]",
            "[dbo].[AttractionPersonalSet]",
            "[dbo].[AttractionMarkOriginFactorySet]",
            "[dbo].[EducationDocumentSet]",
            "[dbo].[AttractionMarkOriginFactoryCertificateSet]",
            "[dbo].[AttractionEducationSet]",
            "[dbo].[OperationSet_TimeResolutionIssueOperation]",
            "[dbo].[OperationSet_MortgageOperation]",
            "[dbo].[OperationSet_CommonCertificateOperation]",
            "[dbo].[MarkSet]",
            "[dbo].[SubmittedDocumentSet]",
            "[dbo].[RegionReceiptInvoiceWaybillSet]",
            "[dbo].[SpecialDocumentBlockSet]",
            "[dbo].[InspectorateReceiptInvoiceWaybillSet]",
            "[dbo].[InspectorateSpecialDocumentBlockSet]",
            "[dbo].[OperationSet_TradingOrganizationIssueWaybill]",
            "[dbo].[TradingSpecialDocumentBlockSet]",
            "[dbo].[PaymentDocumentSet_UnknownPayment]",
            "[dbo].[PaymentDocumentSet_KnownPayment]",
            "[dbo].[PaidActionSet]",
            "[dbo].[WriteOffItemSet]",
            "[dbo].[PaymentSet]",
            "[dbo].[SpecialDocumentSet]",
            "[dbo].[MarkEngineModelSet]",
            "[dbo].[MortgageRemovalSet]",
            "[dbo].[MarkOriginFactorySet]",
            "[dbo].[WorkOnLineRaidSet]",
            "[dbo].[WorkOnLineRaidOtherInspectorSet]",
            "[dbo].[WorkOnLineSet]",
            "[dbo].[OperationSet_CertificateIssueOperation]",
            "[dbo].[OperationSet_AdministrativeViolation]",
            "[dbo].[OperationSet_AdministrativePrescription]",
            "[dbo].[OperationSet_TempRegistrationOperation]",
            "[dbo].[OperationSet_TempCertificateIssueOperation]",
            "[dbo].[EducationDocumentCertificateIssueOperationSet]",
            "[dbo].[AttractionSet]",
            "[dbo].[AdjustmentPaymentSet]",
            "[dbo].[AdministrationViolationDecisionSet]",
            "[dbo].[AttractionConstraintSet]",
            "[dbo].[OperationSet_TransitIssuance]",
            "[dbo].[OperationSpecialDocumentSet]",
            "[dbo].[OperationSet_AttractionOperation]",
            "[dbo].[OperationSet_AttractionDeregistrationOperation]",
            "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]",
            "[dbo].[MarkOriginFactoryCertificateSet]",
            "[dbo].[TempRegistrationLeasingSet]",
            "[dbo].[SpecialDocumentStateSet]",
            "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]",
            "[dbo].[AttractionConstraintRemovalSet]",
            "[dbo].[CarSet]",
            "[dbo].[ExaminationSet]",
            "[dbo].[CarConstraintSet]",
            "[dbo].[CarConstraintCarConstraintTypeSet]",
            "[dbo].[CarConstraintRegisterSet]",
            "[dbo].[LeasingSet]",
            "[dbo].[OperationSet_CarOperation]",
            "[dbo].[OperationSet_CarDeregistrationOperation]",
            "[dbo].[OwnershipDocumentSet]",
            "[dbo].[OsagoSet]",
            "[dbo].[OperationSet_CheckupRegisteredCarOperation]",
            "[dbo].[LeasingRemovalSet]",
            "[dbo].[MortgagedCarSet]",
            "[dbo].[CarConstraintRemovalSet]",
            "[dbo].[AggregateDocumentSet]",
            "[dbo].[OperationSet_Taxi]",
            "[dbo].[EducationalInstitutionSet]",
            "[dbo].[ExamineeSet]",
            "[dbo].[ExamSet]",
            "[dbo].[ExamineeExamSet]",
            "[dbo].[ExamineeEducationDocumentSet]",
            "[dbo].[InspectorateSyncSet]",
            "[dbo].[UTMLimitationByFSSPSet]",
            "[dbo].[CheckupScheduleSet]",

            "[dbo].[RevisionPlanSet]", 
            "[dbo].[RevisionResultSet]",
            "[dbo].[RevisionSet]", 
            "[dbo].[RevisionViolationSet]",

            "[dbo].[EquipmentRenterSet]",
            "[dbo].[EquipmentCertificateCenterSet]",
            "[dbo].[EquipmentOriginFactorySet]",
            "[dbo].[EquipmentCertificateSet]",
            "[dbo].[EquipmentMarkSet]",
            "[dbo].[EquipmentMarkOriginFactorySet]",
            "[dbo].[EquipmentMarkOriginFactoryCertificateSet]",
            "[dbo].[EquipmentSet]",

            "[dbo].[AdmonishmentObjectViolationSet]",
            "[dbo].[AdmonishmentObjectViolationViolationType]",
            "[dbo].[PresentmentObjectViolationSet]",
            "[dbo].[PresentmentObjectViolationViolationType]",
            "[dbo].[PrescriptionObjectViolationSet]",
            "[dbo].[PrescriptionObjectViolationViolationType]",

            "[dbo].[SurrenderedGrzSet]",
            "[dbo].[SurrenderedGrzWriteOffActSet]",
        };

        /// <summary>
        /// Reference-table names. Every one of them also appears in TablesToDownloadViews, in the
        /// same relative order, and that list extends this one. A reference table added here that
        /// is also wanted in the view download must be added there separately. LogDeleteSet,
        /// StealingSet and StealingSpecialDocumentSet sit alongside the type and lookup tables.
        /// </summary>
        public static List<string> TablesToDownloadOnlyReferences = new List<string>()
        {
            "[dbo].[KBKSet]",
            "[dbo].[InspectorateSet]",
            "[dbo].[LogDeleteSet]",
            "[dbo].[OwnershipDocumentTypeSet]",
            "[dbo].[AccidentTypeSet]",
            "[dbo].[SubmittedDocumentTypeSet]",
            "[dbo].[SupplierSet]",
            "[dbo].[AggregateDocumentTypeSet]",
            "[dbo].[EducationDocumentTypeSet]",
            "[dbo].[OKATOSet]",
            "[dbo].[InspectorSet]",
            "[dbo].[QRCodeCategorySet]",
            "[dbo].[SubtypeSet]",
            "[dbo].[RegionOptionSet]",
            "[dbo].[PaidActionTypeSet]",
            "[dbo].[ViolationTemplateSet]",
            "[dbo].[InspectorRoleSet]",
            "[dbo].[EstablishedTemplateSet]",
            "[dbo].[SetOfParametersSet]",
            "[dbo].[CertificateFinallySet]",
            "[dbo].[WorkOnLineRaidEventTypeSet]",
            
            "[dbo].[StealingSet]",
            "[dbo].[StealingSpecialDocumentSet]",

            "[dbo].[AttractionCertificateCenterSet]",
            "[dbo].[AttractionOriginFactorySet]",
            "[dbo].[AttractionCertificateSet]",
            "[dbo].[AttractionMarkSet]",
            "[dbo].[CertificateSpecialMarkSet]",
            "[dbo].[AttractionMarkOriginFactorySet]",
            "[dbo].[AttractionMarkOriginFactoryCertificateSet]",

            "[dbo].[CarConstraintTypeSet]",

            "[dbo].[EducationalInstitutionTypeSet]",
            "[dbo].[ArticleViolationsSet]",
            
            "[dbo].[PercentDiscountTypeSet]", 
            "[dbo].[RevisionFoundationSet]",
            "[dbo].[RevisionLawSet]",
            "[dbo].[RevisionNotificationTypeSet]",
            "[dbo].[RevisionPersonTypeSet]",
            "[dbo].[RevisionPlanStateTypeSet]",
            "[dbo].[RevisionRegisterStateSet]",
            "[dbo].[RevisionTypeSet]",
        };

        /// <summary>
        /// Starts with the same names as TablesToDownloadOnlyReferences up to the attraction group.
        /// It then inserts the WorkOnLine and exam tables before the remaining reference names and
        /// ends with five view names. Four of those views get _mergeInsertVwCommand from
        /// GetMergeInsertCommand. vwLogDeleteSet is not in that branch and gets the filtered
        /// template.
        /// </summary>
        public static List<string> TablesToDownloadViews = new List<string>()
        {
            "[dbo].[KBKSet]",
            "[dbo].[InspectorateSet]",
            "[dbo].[LogDeleteSet]",
            "[dbo].[OwnershipDocumentTypeSet]",
            "[dbo].[AccidentTypeSet]",
            "[dbo].[SubmittedDocumentTypeSet]",
            "[dbo].[SupplierSet]",
            "[dbo].[AggregateDocumentTypeSet]",
            "[dbo].[EducationDocumentTypeSet]",
            "[dbo].[OKATOSet]",
            "[dbo].[InspectorSet]",
            "[dbo].[QRCodeCategorySet]",
            "[dbo].[SubtypeSet]",
            "[dbo].[RegionOptionSet]",
            "[dbo].[PaidActionTypeSet]",
            "[dbo].[ViolationTemplateSet]",
            "[dbo].[InspectorRoleSet]",
            "[dbo].[EstablishedTemplateSet]",
            "[dbo].[SetOfParametersSet]",
            "[dbo].[CertificateFinallySet]",
            "[dbo].[WorkOnLineRaidEventTypeSet]",

            "[dbo].[StealingSet]",
            "[dbo].[StealingSpecialDocumentSet]",

            "[dbo].[AttractionCertificateCenterSet]",
            "[dbo].[AttractionOriginFactorySet]",
            "[dbo].[AttractionCertificateSet]",
            "[dbo].[AttractionMarkSet]",
            "[dbo].[CertificateSpecialMarkSet]",
            "[dbo].[AttractionMarkOriginFactorySet]",
            "[dbo].[AttractionMarkOriginFactoryCertificateSet]",

            "[dbo].[WorkOnLineRaidSet]",
            "[dbo].[WorkOnLineRaidOtherInspectorSet]",
            "[dbo].[WorkOnLineSet]",
            "[dbo].[ExamineeSet]",
            "[dbo].[ExamSet]",
            "[dbo].[ExamineeExamSet]",
            "[dbo].[ExamineeEducationDocumentSet]", 
            
            "[dbo].[CarConstraintTypeSet]",

            "[dbo].[EducationalInstitutionTypeSet]",
            "[dbo].[ArticleViolationsSet]",
            
            "[dbo].[PercentDiscountTypeSet]", 
            "[dbo].[RevisionFoundationSet]",
            "[dbo].[RevisionLawSet]",
            "[dbo].[RevisionNotificationTypeSet]",
            "[dbo].[RevisionPersonTypeSet]",
            "[dbo].[RevisionPlanStateTypeSet]",
            "[dbo].[RevisionRegisterStateSet]",
            "[dbo].[RevisionTypeSet]",

            "[dbo].[vwLogDeleteSet]",
            "[dbo].[vwCarSet]",
            "[dbo].[vwCertificateSet]",
            "[dbo].[vwAdministrativeViolationSet]",
            "[dbo].[vwCheckupTempRegistrationSet]",
        };

        /// <summary>
        /// Full table list for the download direction, bracketed and schema-qualified. It shares
        /// most names with TablesToUpload and also holds reference tables such as KBKSet and
        /// InspectorSet. It also holds USMTCheckupOperationCarSet, which no other list in this
        /// class contains. PhotocopySet and InspectorateSyncSet are absent, and no view names are
        /// included. CarConstraintTypeSet sits just before CarConstraintSet here, while
        /// TablesToUpload has no CarConstraintTypeSet at all.
        /// </summary>
        public static List<string> TablesToDownload = new List<string>()
        {
            "[dbo].[KBKSet]",
            "[dbo].[InspectorateSet]",
            "[dbo].[LogDeleteSet]",
            "[dbo].[InspectorSet]",
            "[dbo].[QRCodeCategorySet]",
            "[dbo].[OwnershipDocumentTypeSet]",
            "[dbo].[AccidentTypeSet]",
            "[dbo].[SubmittedDocumentTypeSet]",
            "[dbo].[AggregateDocumentTypeSet]",
            "[dbo].[EducationDocumentTypeSet]",
            "[dbo].[EngineModelSet]",
            "[dbo].[AccidentSet]",
            "[dbo].[OKATOSet]",
            "[dbo].[LeasingCompanySet]",
            "[dbo].[MortgageCompanySet]",
            "[dbo].[InsuranceCompanySet]",
            "[dbo].[ArticleViolationsSet]",
            "[dbo].[AttractionInstallationPositionSet]",
            "[dbo].[AttractionSupplierSet]",
            "[dbo].[QualificationSet]",
            "[dbo].[TenantSet]",
            "[dbo].[SupplierSet]",
            "[dbo].[AttractionCertificateCenterSet]",
            "[dbo].[AttractionOriginFactorySet]",
            "[dbo].[AttractionMarkSet]",
            "[dbo].[CertificateSpecialMarkSet]",
            "[dbo].[InstitutionSet]",
            "[dbo].[SubtypeSet]",
            "[dbo].[TempRegistrationOwnerSet]",
            "[dbo].[SetOfParametersSet]",
            "[dbo].[CertificateFinallySet]",
            "[dbo].[WorkOnLineRaidEventTypeSet]",
            "[dbo].[StealingSet]",
            "[dbo].[GibddDeprivationSet]",
            "[dbo].[RegionOptionSet]",
            "[dbo].[OriginFactorySet]",
            "[dbo].[PaidActionTypeSet]",
            "[dbo].[PersonSet]",
            "[dbo].[WriteOffActSet]",
            "[dbo].[PersonSet_PhysicalPerson]",
            "[dbo].[PersonSet_JuridicalPerson]",
            "[dbo].[PaymentDocumentSet]",
            "[dbo].[StealingSpecialDocumentSet]",
            "[dbo].[ViolationTemplateSet]",
            "[dbo].[InspectorRoleSet]",
            "[dbo].[USMTCheckupOperationCarSet]",
            "[dbo].[OperationSet]",
            "[dbo].[OperationSet_AdministrativeAdmonishment]",
            "[dbo].[OperationSet_Presentment]",
            "[dbo].[CarNameSet]",
            "[dbo].[CertificateSet]",
            "[dbo].[AttractionCertificateSet]",
            "[dbo].[AttractionPersonalSet]",
            "[dbo].[AttractionMarkOriginFactorySet]",
            "[dbo].[EstablishedTemplateSet]",
            "[dbo].[EducationDocumentSet]",
            "[dbo].[AttractionMarkOriginFactoryCertificateSet]",
            "[dbo].[AttractionEducationSet]",
            "[dbo].[OperationSet_TimeResolutionIssueOperation]",
            "[dbo].[OperationSet_MortgageOperation]",
            "[dbo].[OperationSet_CommonCertificateOperation]",
            "[dbo].[MarkSet]",
            "[dbo].[SubmittedDocumentSet]",
            "[dbo].[RegionReceiptInvoiceWaybillSet]",
            "[dbo].[SpecialDocumentBlockSet]",
            "[dbo].[InspectorateReceiptInvoiceWaybillSet]",
            "[dbo].[InspectorateSpecialDocumentBlockSet]",
            "[dbo].[OperationSet_TradingOrganizationIssueWaybill]",
            "[dbo].[TradingSpecialDocumentBlockSet]",
            "[dbo].[PaymentDocumentSet_UnknownPayment]",
            "[dbo].[PaymentDocumentSet_KnownPayment]",
            "[dbo].[PaidActionSet]",
            "[dbo].[WriteOffItemSet]",
            "[dbo].[PaymentSet]",
            "[dbo].[SpecialDocumentSet]",
            "[dbo].[MarkEngineModelSet]",
            "[dbo].[MortgageRemovalSet]",
            "[dbo].[MarkOriginFactorySet]",
            "[dbo].[WorkOnLineRaidSet]",
            "[dbo].[WorkOnLineRaidOtherInspectorSet]",
            "[dbo].[WorkOnLineSet]",
            "[dbo].[OperationSet_CertificateIssueOperation]",
            "[dbo].[OperationSet_AdministrativeViolation]",
            "[dbo].[OperationSet_AdministrativePrescription]",
            "[dbo].[OperationSet_TempRegistrationOperation]",
            "[dbo].[OperationSet_TempCertificateIssueOperation]",
            "[dbo].[EducationDocumentCertificateIssueOperationSet]",
            "[dbo].[AttractionSet]",
            "[dbo].[AdjustmentPaymentSet]",
            "[dbo].[AdministrationViolationDecisionSet]",
            "[dbo].[AttractionConstraintSet]",
            "[dbo].[OperationSet_TransitIssuance]",
            "[dbo].[OperationSpecialDocumentSet]",
            "[dbo].[OperationSet_AttractionOperation]",
            "[dbo].[OperationSet_AttractionDeregistrationOperation]",
            "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]",
            "[dbo].[MarkOriginFactoryCertificateSet]",
            "[dbo].[TempRegistrationLeasingSet]",
            "[dbo].[SpecialDocumentStateSet]",
            "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]",
            "[dbo].[AttractionConstraintRemovalSet]",
            "[dbo].[CarSet]",
            "[dbo].[ExaminationSet]",
            "[dbo].[CarConstraintTypeSet]",
            "[dbo].[CarConstraintSet]",
            "[dbo].[LeasingSet]",
            "[dbo].[OperationSet_CarOperation]",
            "[dbo].[OperationSet_CarDeregistrationOperation]",
            "[dbo].[OwnershipDocumentSet]",
            "[dbo].[OsagoSet]",
            "[dbo].[OperationSet_CheckupRegisteredCarOperation]",
            "[dbo].[LeasingRemovalSet]",
            "[dbo].[MortgagedCarSet]",
            "[dbo].[CarConstraintRemovalSet]",
            "[dbo].[AggregateDocumentSet]",
            "[dbo].[OperationSet_Taxi]",
            "[dbo].[EducationalInstitutionSet]",
            "[dbo].[ExamineeSet]",
            "[dbo].[ExamSet]",
            "[dbo].[ExamineeExamSet]",
            "[dbo].[ExamineeEducationDocumentSet]",
            "[dbo].[CarConstraintCarConstraintTypeSet]",
            "[dbo].[CarConstraintRegisterSet]",
            "[dbo].[UTMLimitationByFSSPSet]",
            "[dbo].[CheckupScheduleSet]",

            "[dbo].[PercentDiscountTypeSet]", 
            "[dbo].[RevisionFoundationSet]",
            "[dbo].[RevisionLawSet]",
            "[dbo].[RevisionNotificationTypeSet]",
            "[dbo].[RevisionPersonTypeSet]",
            "[dbo].[RevisionPlanStateTypeSet]",
            "[dbo].[RevisionRegisterStateSet]",
            "[dbo].[RevisionTypeSet]",

            "[dbo].[RevisionPlanSet]", 
            "[dbo].[RevisionResultSet]",
            "[dbo].[RevisionSet]", 
            "[dbo].[RevisionViolationSet]",

            "[dbo].[EquipmentRenterSet]",
            "[dbo].[EquipmentCertificateCenterSet]",
            "[dbo].[EquipmentOriginFactorySet]",
            "[dbo].[EquipmentCertificateSet]",
            "[dbo].[EquipmentMarkSet]",
            "[dbo].[EquipmentMarkOriginFactorySet]",
            "[dbo].[EquipmentMarkOriginFactoryCertificateSet]",
            "[dbo].[EquipmentSet]",

            "[dbo].[AdmonishmentObjectViolationSet]",
            "[dbo].[AdmonishmentObjectViolationViolationType]",
            "[dbo].[PresentmentObjectViolationSet]",
            "[dbo].[PresentmentObjectViolationViolationType]",
            "[dbo].[PrescriptionObjectViolationSet]",
            "[dbo].[PrescriptionObjectViolationViolationType]",

            "[dbo].[SurrenderedGrzSet]",
            "[dbo].[SurrenderedGrzWriteOffActSet]",
        };


        /// <summary>
        /// Maps each bracketed table name to a human-readable Russian caption. The \" escapes put
        /// literal double quotes into each value, so a caption printed into a message shows them.
        /// The keys include names that are in none of the lists, such as DeregistrationReasonSet
        /// and EPGUInspectorateMappingSet. A name with no key, such as "[dbo].[GuardControlSet]",
        /// makes the indexer throw KeyNotFoundException. Captions are not unique:
        /// MarkOriginFactoryCertificateSet and AttractionMarkOriginFactoryCertificateSet share the
        /// same text, so a caption cannot be mapped back to a single table.
        /// </summary>
        public static Dictionary<string, string> TableNames = new Dictionary<string, string>()
        {
            { "[dbo].[PhotocopySet]", "\"Скан. копия документа\"" },
            { "[dbo].[AttractionInstallationPositionSet]", "\"Место установки аттракциона\"" },
            { "[dbo].[AttractionSupplierSet]", "\"Поставщик аттракциона\"" },
            { "[dbo].[QualificationSet]", "\"Квалификация персонала аттракциона\"" },
            { "[dbo].[TenantSet]", "\"Арендатор аттракциона\"" },
            { "[dbo].[OwnershipDocumentTypeSet]", "\"Вид документа на право собственности\"" },
            { "[dbo].[AccidentTypeSet]", "\"Тип происшествия\"" },
            { "[dbo].[SubmittedDocumentTypeSet]", "\"Вид предъявленного документа\"" },
            { "[dbo].[SupplierSet]", "\"Поставщик\"" },
            { "[dbo].[InstitutionSet]", "\"Учебное заведение\"" },
            { "[dbo].[DeregistrationReasonSet]", "\"Причина снятия с учета ТС\"" },
            { "[dbo].[CarConstraintTypeSet]", "\"Вид ограничения ТС\"" },
            { "[dbo].[AggregateDocumentTypeSet]", "\"Вид документа на агрегат\"" },
            { "[dbo].[AttractionCertificateCenterSet]", "\"Сертификационный центр\"" },
            { "[dbo].[AttractionDeregistrationReasonSet]", "\"Причина снятия аттракциона\"" },
            { "[dbo].[ExaminationTypeSet]", "\"Вид проведения экспертизы\"" },
            { "[dbo].[ExaminationOpinionSet]", "\"Заключение экспертизы\"" },
            { "[dbo].[EducationDocumentTypeSet]", "\"Вид документа об обучении\"" },
            { "[dbo].[EngineModelSet]", "\"Модель двигателя\"" },
            { "[dbo].[AccidentSet]", "\"Происшествие\"" },
            { "[dbo].[AttractionOriginFactorySet]", "\"Завод-изготовитель аттракциона\"" },
            { "[dbo].[AttractionMarkSet]", "\"Марка аттракциона\"" },
            { "[dbo].[CertificateSpecialMarkSet]", "\"Специальные отметки в УТМ\"" },
            { "[dbo].[OKATOSet]", "\"ОКАТО\"" },
            { "[dbo].[LeasingCompanySet]", "\"Лизинговая компания\"" },
            { "[dbo].[MortgageCompanySet]", "\"Залогодержатель\"" },
            { "[dbo].[KBKSet]", "\"КБК\"" },
            { "[dbo].[InsuranceCompanySet]", "\"Страховая компания\"" },
            { "[dbo].[InspectorateSet]", "\"Инспекция\"" },
            { "[dbo].[InspectorSet]", "\"Инспектор\"" },
            { "[dbo].[SubtypeSet]", "\"Подвид спецпродукции\"" },
            { "[dbo].[TempRegistrationOwnerSet]", "\"Владелец временной регистрации\"" },
            { "[dbo].[SetOfParametersSet]", "\"Набор параметров\"" },
            { "[dbo].[CertificateFinallySet]", "\"Заключение удостоверения\"" },
            { "[dbo].[StealingSet]", "\"Угон\"" },
            { "[dbo].[GibddDeprivationSet]", "\"Лишение по материалам Гибдд\"" },
            { "[dbo].[RegionOptionSet]", "\"Опция региона\"" },
            { "[dbo].[OriginFactorySet]", "\"Завод изготовитель\"" },
            { "[dbo].[PaidActionTypeSet]", "\"Вид оплаченного действия\"" },
            { "[dbo].[PersonSet]", "\"Лицо\"" },
            { "[dbo].[WriteOffActSet]", "\"Акт списания спецпродукции\"" },
            { "[dbo].[PersonSet_PhysicalPerson]", "\"Физическое лицо\"" },
            { "[dbo].[PersonSet_JuridicalPerson]", "\"Юридическое лицо\"" },
            { "[dbo].[PaymentDocumentSet]", "\"Платежный документ\"" },
            { "[dbo].[InspectorateSpecialDocumentBlockSet]", "\"Накладная\"" },
            { "[dbo].[StealingSpecialDocumentSet]", "\"Хищение спецпродукции\"" },
            { "[dbo].[ViolationTemplateSet]", "\"Шаблон нарушения\"" },
            { "[dbo].[InspectorRoleSet]", "\"Группа инспекторов\"" },
            { "[dbo].[OperationSet]", "\"Операция\"" },
            { "[dbo].[CarNameSet]", "\"Наименование ТС\"" },
            { "[dbo].[CertificateSet]", "\"Сертификат\"" },
            { "[dbo].[AttractionCertificateSet]", "\"Сертификат аттракциона\"" },
            { "[dbo].[AttractionPersonalSet]", "\"Персонал аттракциона\"" },
            { "[dbo].[AttractionMarkOriginFactorySet]", "\"Завод-изготовитель марки аттракциона\"" },
            { "[dbo].[EstablishedTemplateSet]", "\"Шаблон установил\"" },
            { "[dbo].[EducationDocumentSet]", "\"Документ об образовании\"" },
            { "[dbo].[AttractionMarkOriginFactoryCertificateSet]", "\"Завод-изготовитель и сертификат марки\"" },
            { "[dbo].[AttractionEducationSet]", "\"Обучение персонала аттракциона\"" },
            { "[dbo].[OperationSet_TimeResolutionIssueOperation]", "\"Операция выдачи временного разрешения\"" },
            { "[dbo].[OperationSet_MortgageOperation]", "\"Операция регистрации залога\"" },
            { "[dbo].[OperationSet_CommonCertificateOperation]", "\"Базовая операция выдачи удостоверения\"" },
            { "[dbo].[OperationSet_CheckupOperation]", "\"Операция технического осмотра\"" },
            { "[dbo].[MarkSet]", "\"Марка\"" },
            { "[dbo].[SubmittedDocumentSet]", "\"Предъявленный документ\"" },
            { "[dbo].[SpecialDocumentBlockSet]", "\"Блок спецпродукции\"" },
            { "[dbo].[RegionReceiptInvoiceWaybillSet]", "\"Накладная прихода на центральный склад\"" },
            { "[dbo].[InspectorateReceiptInvoiceWaybillSet]", "\"Накладная прихода в инспекцию\"" },
            { "[dbo].[OperationSet_TradingOrganizationIssueWaybill]", "\"Накладная выдачи в торгующую организацию\"" },
            { "[dbo].[TradingSpecialDocumentBlockSet]", "\"Блоки выдачи в торговую организацию\"" },
            { "[dbo].[PaymentDocumentSet_UnknownPayment]", "\"Неизвестный платеж\"" },
            { "[dbo].[PaymentDocumentSet_KnownPayment]", "\"Известный платеж\"" },
            { "[dbo].[PaidActionSet]", "\"Оплаченное действие\"" },
            { "[dbo].[WriteOffItemSet]", "\"Строка акта списания спецпродукции\"" },
            { "[dbo].[PaymentSet]", "\"Платеж\"" },
            { "[dbo].[SpecialDocumentSet]", "\"Спецпродукция\"" },
            { "[dbo].[MarkEngineModelSet]", "\"Модель двигателя марки\"" },
            { "[dbo].[MortgageRemovalSet]", "\"Снятие залога\"" },
            { "[dbo].[MarkOriginFactorySet]", "\"Завод-изготовитель марки\"" },
            { "[dbo].[OperationSet_CertificateIssueOperation]", "\"Операция выдачи удостоверения\"" },
            { "[dbo].[OperationSet_AdministrativeViolation]", "\"Административное правонарушение\"" },
            { "[dbo].[OperationSet_AdministrativePrescription]", "\"Предписание\"" },
            { "[dbo].[OperationSet_TempRegistrationOperation]", "\"Временная регистрация\"" },
            { "[dbo].[OperationSet_TempCertificateIssueOperation]", "\"Операция выдачи временного удостоверения\"" },
            { "[dbo].[AttractionSet]", "\"Аттракцион\"" },
            { "[dbo].[AdjustmentPaymentSet]", "\"Регулировка\"" },
            { "[dbo].[CommonCertificateOperationCategory]", "\"Категория базовой операции выдачи удостоверения\"" },
            { "[dbo].[CertificateIssueOperationEducationDocument]", "\"Операция выдачи Документа об образовании\"" },
            { "[dbo].[AdministrationViolationDecisionSet]", "\"Постановление по нарушению\"" },
            { "[dbo].[CategoryTimeResolutionIssueOperation]", "\"Категория операции выдачи временного разрешения\"" },
            { "[dbo].[AttractionConstraintSet]", "\"Ограничение аттракциона\"" },
            { "[dbo].[OperationSet_TransitIssuance]", "\"Операция выдачи знака Транзит\"" },
            { "[dbo].[OperationSpecialDocumentSet]", "\"Спецпродукция операции\"" },
            { "[dbo].[OperationSet_AttractionOperation]", "\"Регистрация аттракциона\"" },
            { "[dbo].[OperationSet_AttractionDeregistrationOperation]", "\"Снятие с учета аттракциона\"" },
            { "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]", "\"Операция осмотра ТС на временном учете\"" },
            { "[dbo].[MarkOriginFactoryCertificateSet]", "\"Завод-изготовитель и сертификат марки\"" },
            { "[dbo].[TempRegistrationLeasingSet]", "\"Лизинг временной регистрации\"" },
            { "[dbo].[SpecialDocumentStateSet]", "\"Состояние спецпродукции\"" },
            { "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]", "\"ТО аттракциона\"" },
            { "[dbo].[AttractionConstraintRemovalSet]", "\"Снятие ограничения аттракциона\"" },
            { "[dbo].[CarSet]", "\"Транспортное средство\"" },
            { "[dbo].[ExaminationSet]", "\"Экспертиза\"" },
            { "[dbo].[CarConstraintSet]", "\"Ограничение ТС\"" },
            { "[dbo].[CarConstraintCarConstraintTypeSet]", "\"Связь Ограничений и Типов ограничений\"" },
            { "[dbo].[CarConstraintRegisterSet]", "\"Ограничения ТС в разделе Угон\"" },
            { "[dbo].[LeasingSet]", "\"Лизинг\"" },
            { "[dbo].[OperationSet_CarOperation]", "\"Операция регистрации ТС\"" },
            { "[dbo].[OperationSet_CarDeregistrationOperation]", "\"Снятие с учета ТС\"" },
            { "[dbo].[OwnershipDocumentSet]", "\"Документ на право собственности\"" },
            { "[dbo].[OsagoSet]", "\"Полис ОСАГО\"" },
            { "[dbo].[OperationSet_CheckupRegisteredCarOperation]", "\"Операция технического осмотра ТС на учете\"" },
            { "[dbo].[LeasingRemovalSet]", "\"Снятие лизинга\"" },
            { "[dbo].[MortgagedCarSet]", "\"Заложенное ТС\"" },
            { "[dbo].[CarConstraintRemovalSet]", "\"Снятие ограничения ТС\"" },
            { "[dbo].[AggregateDocumentSet]", "\"Предъявленный документ на агрегат\"" },
            { "[dbo].[EducationDocumentCertificateIssueOperationSet]", "\"Документ об образовании в операции\"" },
            { "[dbo].[LogDeleteSet]", "\"Удаленные записи\"" },
            { "[dbo].[AttractionCheckupResultSet]", "\"Результат техосмотра аттракциона\"" },
            { "[dbo].[OperationSet_Taxi]", "\"Выдача разрешений такси\"" },
            { "[dbo].[vwLogDeleteSet]", "\"Удаление из реестров\"" },
            { "[dbo].[vwCarSet]", "\"Реестр машин\"" },
            { "[dbo].[vwCertificateSet]", "\"Реестр удостоверений\"" },
            { "[dbo].[vwAdministrativeViolationSet]", "\"Реестр адм. правонарушений\"" },
            { "[dbo].[vwCheckupTempRegistrationSet]", "\"Реестр ТО др. инсп и на врем. учете\"" },

            { "[dbo].[EPGUInspectorateMappingSet]", "\"Соответствие инспекций ЕПГУ\"" },

            { "[dbo].[WorkOnLineSet]", "\"Работа на линии\"" },
            { "[dbo].[ExamSet]", "\"Протокол экзамена\"" },
            { "[dbo].[ExamineeSet]", "\"Экзаменуемый\"" },
            { "[dbo].[ExamineeExamSet]", "\"Запись прохождения экзамена\"" },
            { "[dbo].[ExamineeEducationDocumentSet]", "\"Докумен об обучении экзаменуемого\"" },
            { "[dbo].[InspectorateSyncSet]", "\"Дата получения областных данных в инспекции\"" },
            { "[dbo].[UTMLimitationByFSSPSet]", "\"Ограничение УТМ по ФССП\"" },
            { "[dbo].[CheckupScheduleSet]", "\"Расписание проведения ТО\"" },
            { "[dbo].[EducationalInstitutionTypeSet]", "\"Тип образовательного учреждения\"" },
            { "[dbo].[EducationalInstitutionSet]", "\"Образовательное учреждение\"" },
            { "[dbo].[ArticleViolationsSet]", "\"Статья нарушения\"" },

            { "[dbo].[PercentDiscountTypeSet]", "\"Скидка на услугу\"" }, 
            { "[dbo].[RevisionFoundationSet]", "\"Основание регистрации проверки\"" },
            { "[dbo].[RevisionLawSet]", "\"Федеральный закон\"" },
            { "[dbo].[RevisionNotificationTypeSet]", "\"Способ уведомления\"" },
            { "[dbo].[RevisionPersonTypeSet]", "\"Тип лица\"" },
            { "[dbo].[RevisionPlanStateTypeSet]", "\"Состояние плана проверки\"" },
            { "[dbo].[RevisionRegisterStateSet]", "\"Статус проверки согласно реестру\"" },
            { "[dbo].[RevisionTypeSet]", "\"Форма проверки\"" },

            { "[dbo].[WorkOnLineRaidEventTypeSet]", "\"Тип контрольного мероприятия\"" },
            { "[dbo].[WorkOnLineRaidSet]", "\"Рейд\"" },
            { "[dbo].[WorkOnLineRaidOtherInspectorSet]", "\"Другой инспектор, совместно с которым проводится рейд\"" },

            { "[dbo].[RevisionPlanSet]", "\"План проверок\"" }, 
            { "[dbo].[RevisionResultSet]", "\"Результат проверки\"" },
            { "[dbo].[RevisionSet]", "\"Проверка\"" }, 
            { "[dbo].[RevisionViolationSet]", "\"Нарушение при проверке\"" },

            { "[dbo].[USMTCheckupOperationCarSet]", "\"УСМТ техосмотр\"" },

            { "[dbo].[QRCodeCategorySet]", "\"Категория услуг СБ\"" },

            { "[dbo].[OperationSet_AdministrativeAdmonishment]", "\"Административное предупреждение\"" },
            { "[dbo].[AdmonishmentObjectViolationSet]", "\"Объект в предостережении\"" },
            { "[dbo].[AdmonishmentObjectViolationViolationType]", "\"Тип правил по объекту в предостережении\"" },

            { "[dbo].[OperationSet_Presentment]", "\"Представление\"" },
            { "[dbo].[PresentmentObjectViolationSet]", "\"Машина в представлении\"" },
            { "[dbo].[PresentmentObjectViolationViolationType]", "\"Тип правил по машине в представлении\"" },

            { "[dbo].[PrescriptionObjectViolationSet]", "\"Объект при эксплуатации которого произошло нарушение в предписании\"" },
            { "[dbo].[PrescriptionObjectViolationViolationType]", "\"Тип правил по объекту при эксплуатации которого произошло нарушение в предписании\"" },

            { "[dbo].[EquipmentRenterSet]", "\"Арендатор оборудования\"" },
            { "[dbo].[EquipmentCertificateCenterSet]", "\"Сертификационный центр оборудования\"" },
            { "[dbo].[EquipmentOriginFactorySet]", "\"Завод-изготовитель оборудования\"" },
            { "[dbo].[EquipmentCertificateSet]", "\"Сертификат оборудования\"" },
            { "[dbo].[EquipmentMarkSet]", "\"Марка оборудования\"" },
            { "[dbo].[EquipmentMarkOriginFactorySet]", "\"Завод-изготовитель марки оборудования\"" },
            { "[dbo].[EquipmentMarkOriginFactoryCertificateSet]", "\"Завод-изготовитель и сертификат марки оборудования\"" },
            { "[dbo].[EquipmentSet]", "\"Оборудование\"" },

            { "[dbo].[SurrenderedGrzSet]", "\"Сданный ГРЗ при снятии с учёта техники\"" },
            { "[dbo].[SurrenderedGrzWriteOffActSet]", "\"Акт списания сданных ГРЗ\"" },


        };

        /// <summary>
        /// Holds an Int32 value per table, keyed in the same bracketed form as TableNames. Most
        /// entries hold 10000. PersonSet with its two subtype tables, CarSet,
        /// OperationSet_CarOperation, OperationSet_CommonCertificateOperation and OperationSet_Taxi
        /// hold 3000. The administrative violation and prescription operation tables hold 4000, the
        /// five view names hold 5000, PhotocopySet holds 1, and every entry from
        /// EPGUInspectorateMappingSet onward holds 1000. A name without an entry makes the indexer
        /// throw KeyNotFoundException, so TryGetValue is needed where a table may be absent.
        /// </summary>
        public static Dictionary<string, Int32> TableCountRecords = new Dictionary<string, Int32>()
        {
            { "[dbo].[PhotocopySet]", 1 },
            { "[dbo].[AttractionInstallationPositionSet]", 10000 },
            { "[dbo].[AttractionSupplierSet]", 10000 },
            { "[dbo].[QualificationSet]", 10000 },
            { "[dbo].[OwnershipDocumentTypeSet]", 10000 },
            { "[dbo].[AccidentTypeSet]", 10000 },
            { "[dbo].[SubmittedDocumentTypeSet]", 10000 },
            { "[dbo].[TenantSet]", 10000 },
            { "[dbo].[SupplierSet]", 10000 },
            { "[dbo].[InstitutionSet]", 10000 },
            { "[dbo].[DeregistrationReasonSet]", 10000 },
            { "[dbo].[CarConstraintTypeSet]", 10000 },
            { "[dbo].[AggregateDocumentTypeSet]", 10000 },
            { "[dbo].[AttractionCertificateCenterSet]", 10000 },
            { "[dbo].[AttractionDeregistrationReasonSet]", 10000 },
            { "[dbo].[ExaminationTypeSet]", 10000 },
            { "[dbo].[ExaminationOpinionSet]", 10000 },
            { "[dbo].[EducationDocumentTypeSet]", 10000 },
            { "[dbo].[EngineModelSet]", 10000 },
            { "[dbo].[AccidentSet]", 10000 },
            { "[dbo].[AttractionOriginFactorySet]", 10000 },
            { "[dbo].[AttractionMarkSet]", 10000 },
            { "[dbo].[CertificateSpecialMarkSet]", 10000 },
            { "[dbo].[OKATOSet]", 10000 },
            { "[dbo].[LeasingCompanySet]", 10000 },
            { "[dbo].[MortgageCompanySet]", 10000 },
            { "[dbo].[KBKSet]", 10000 },
            { "[dbo].[InsuranceCompanySet]", 10000 },
            { "[dbo].[InspectorateSet]", 10000 },
            { "[dbo].[InspectorSet]", 10000 },
            { "[dbo].[SubtypeSet]", 10000 },
            { "[dbo].[TempRegistrationOwnerSet]", 10000 },
            { "[dbo].[SetOfParametersSet]", 10000 },
            { "[dbo].[CertificateFinallySet]", 10000 },
            { "[dbo].[StealingSet]", 10000 },
            { "[dbo].[GibddDeprivationSet]", 10000 },
            { "[dbo].[RegionOptionSet]", 10000 },
            { "[dbo].[OriginFactorySet]", 10000 },
            { "[dbo].[PaidActionTypeSet]", 10000 },
            { "[dbo].[PersonSet]", 3000 },
            { "[dbo].[WriteOffActSet]", 10000 },
            { "[dbo].[PersonSet_PhysicalPerson]", 3000 },
            { "[dbo].[PersonSet_JuridicalPerson]", 3000 },
            { "[dbo].[PaymentDocumentSet]", 10000 },
            { "[dbo].[InspectorateSpecialDocumentBlockSet]", 10000 },
            { "[dbo].[StealingSpecialDocumentSet]", 10000 },
            { "[dbo].[ViolationTemplateSet]", 10000 },
            { "[dbo].[InspectorRoleSet]", 10000 },
            { "[dbo].[OperationSet]", 10000 },
            { "[dbo].[CarNameSet]", 10000 },
            { "[dbo].[CertificateSet]", 10000 },
            { "[dbo].[AttractionCertificateSet]", 10000 },
            { "[dbo].[AttractionPersonalSet]", 10000 },
            { "[dbo].[AttractionMarkOriginFactorySet]", 10000 },
            { "[dbo].[EstablishedTemplateSet]", 10000},
            { "[dbo].[EducationDocumentSet]", 10000 },
            { "[dbo].[AttractionMarkOriginFactoryCertificateSet]", 10000 },
            { "[dbo].[AttractionEducationSet]", 10000 },
            { "[dbo].[OperationSet_TimeResolutionIssueOperation]", 10000 },
            { "[dbo].[OperationSet_MortgageOperation]", 10000 },
            { "[dbo].[OperationSet_CommonCertificateOperation]", 3000 },
            { "[dbo].[OperationSet_CheckupOperation]", 10000 },
            { "[dbo].[MarkSet]", 10000 },
            { "[dbo].[SubmittedDocumentSet]", 10000 },
            { "[dbo].[SpecialDocumentBlockSet]", 10000 },
            { "[dbo].[RegionReceiptInvoiceWaybillSet]", 10000 },
            { "[dbo].[InspectorateReceiptInvoiceWaybillSet]", 10000 },
            { "[dbo].[OperationSet_TradingOrganizationIssueWaybill]", 10000 },
            { "[dbo].[TradingSpecialDocumentBlockSet]", 10000 },
            { "[dbo].[PaymentDocumentSet_UnknownPayment]", 10000 },
            { "[dbo].[PaymentDocumentSet_KnownPayment]", 10000 },
            { "[dbo].[PaidActionSet]", 10000 },
            { "[dbo].[WriteOffItemSet]", 10000 },
            { "[dbo].[PaymentSet]", 10000 },
            { "[dbo].[SpecialDocumentSet]", 10000 },
            { "[dbo].[MarkEngineModelSet]", 10000 },
            { "[dbo].[MortgageRemovalSet]", 10000 },
            { "[dbo].[MarkOriginFactorySet]", 10000 },
            { "[dbo].[OperationSet_CertificateIssueOperation]", 10000 },
            { "[dbo].[OperationSet_AdministrativeViolation]", 4000 },
            { "[dbo].[OperationSet_AdministrativePrescription]", 4000 },
            { "[dbo].[OperationSet_TempRegistrationOperation]", 10000 },
            { "[dbo].[OperationSet_TempCertificateIssueOperation]", 10000 },
            { "[dbo].[AttractionSet]", 10000 },
            { "[dbo].[AdjustmentPaymentSet]", 10000 },
            { "[dbo].[CommonCertificateOperationCategory]", 10000 },
            { "[dbo].[CertificateIssueOperationEducationDocument]", 10000 },
            { "[dbo].[AdministrationViolationDecisionSet]", 10000 },
            { "[dbo].[CategoryTimeResolutionIssueOperation]", 10000 },
            { "[dbo].[AttractionConstraintSet]", 10000 },
            { "[dbo].[OperationSet_TransitIssuance]", 10000 },
            { "[dbo].[OperationSpecialDocumentSet]", 10000 },
            { "[dbo].[OperationSet_AttractionOperation]", 10000 },
            { "[dbo].[OperationSet_AttractionDeregistrationOperation]", 10000 },
            { "[dbo].[OperationSet_CheckupTempRegistrationCarOperation]", 10000 },
            { "[dbo].[MarkOriginFactoryCertificateSet]", 10000 },
            { "[dbo].[TempRegistrationLeasingSet]", 10000 },
            { "[dbo].[SpecialDocumentStateSet]", 10000 },
            { "[dbo].[OperationSet_CheckupRegisteredAttractionOperation]", 10000 },
            { "[dbo].[AttractionConstraintRemovalSet]", 10000 },
            { "[dbo].[CarSet]", 3000 },
            { "[dbo].[ExaminationSet]", 10000 },
            { "[dbo].[CarConstraintSet]", 10000 },
            { "[dbo].[CarConstraintCarConstraintTypeSet]", 10000 },
            { "[dbo].[CarConstraintRegisterSet]", 10000 },
            { "[dbo].[LeasingSet]", 10000 },
            { "[dbo].[OperationSet_CarOperation]", 3000 },
            { "[dbo].[OperationSet_CarDeregistrationOperation]", 10000 },
            { "[dbo].[OwnershipDocumentSet]", 10000 },
            { "[dbo].[OsagoSet]", 10000 },
            { "[dbo].[OperationSet_CheckupRegisteredCarOperation]", 10000 },
            { "[dbo].[LeasingRemovalSet]", 10000 },
            { "[dbo].[MortgagedCarSet]", 10000 },
            { "[dbo].[CarConstraintRemovalSet]", 10000 },
            { "[dbo].[AggregateDocumentSet]", 10000 },
            { "[dbo].[EducationDocumentCertificateIssueOperationSet]", 10000 },
            { "[dbo].[LogDeleteSet]", 10000 },
            { "[dbo].[AttractionCheckupResultSet]", 10000 },
            { "[dbo].[OperationSet_Taxi]", 3000 },
            { "[dbo].[vwLogDeleteSet]", 5000 },
            { "[dbo].[vwCarSet]", 5000 },
            { "[dbo].[vwCertificateSet]", 5000 },
            { "[dbo].[vwAdministrativeViolationSet]", 5000 },
            { "[dbo].[vwCheckupTempRegistrationSet]", 5000 },

            { "[dbo].[EPGUInspectorateMappingSet]", 1000 },

            { "[dbo].[WorkOnLineSet]", 1000 },
            { "[dbo].[WorkOnLineRaidSet]", 1000 },
            { "[dbo].[WorkOnLineRaidOtherInspectorSet]", 1000 },
            { "[dbo].[ExamSet]", 1000 },
            { "[dbo].[ExamineeSet]", 1000 },
            { "[dbo].[ExamineeExamSet]", 1000 },
            { "[dbo].[ExamineeEducationDocumentSet]", 1000 },
            { "[dbo].[InspectorateSyncSet]", 1000 },
            { "[dbo].[UTMLimitationByFSSPSet]", 1000 },
            { "[dbo].[CheckupScheduleSet]", 1000 },
            { "[dbo].[EducationalInstitutionTypeSet]", 1000 },
            { "[dbo].[EducationalInstitutionSet]", 1000 },
            { "[dbo].[ArticleViolationsSet]", 1000 },

            { "[dbo].[PercentDiscountTypeSet]", 1000 }, 
            { "[dbo].[RevisionFoundationSet]", 1000 },
            { "[dbo].[RevisionLawSet]", 1000 },
            { "[dbo].[RevisionNotificationTypeSet]", 1000 },
            { "[dbo].[RevisionPersonTypeSet]", 1000 },
            { "[dbo].[RevisionPlanStateTypeSet]", 1000 },
            { "[dbo].[RevisionRegisterStateSet]", 1000 },
            { "[dbo].[RevisionTypeSet]", 1000 },

            { "[dbo].[WorkOnLineRaidEventTypeSet]", 1000 },

            { "[dbo].[RevisionPlanSet]", 1000 }, 
            { "[dbo].[RevisionResultSet]", 1000 },
            { "[dbo].[RevisionSet]", 1000 }, 
            { "[dbo].[RevisionViolationSet]", 1000 },

            { "[dbo].[USMTCheckupOperationCarSet]", 1000 },
            { "[dbo].[QRCodeCategorySet]", 1000 },

            { "[dbo].[OperationSet_AdministrativeAdmonishment]", 1000 },
            { "[dbo].[AdmonishmentObjectViolationSet]", 1000 },
            { "[dbo].[AdmonishmentObjectViolationViolationType]", 1000 },

            { "[dbo].[OperationSet_Presentment]", 1000 },
            { "[dbo].[PresentmentObjectViolationSet]", 1000 },
            { "[dbo].[PresentmentObjectViolationViolationType]", 1000 },

            { "[dbo].[PrescriptionObjectViolationSet]", 1000 },
            { "[dbo].[PrescriptionObjectViolationViolationType]", 1000 },

            { "[dbo].[EquipmentRenterSet]", 1000 },
            { "[dbo].[EquipmentCertificateCenterSet]", 1000 },
            { "[dbo].[EquipmentOriginFactorySet]", 1000 },
            { "[dbo].[EquipmentCertificateSet]", 1000 },
            { "[dbo].[EquipmentMarkSet]", 1000 },
            { "[dbo].[EquipmentMarkOriginFactorySet]", 1000 },
            { "[dbo].[EquipmentMarkOriginFactoryCertificateSet]", 1000 },
            { "[dbo].[EquipmentSet]", 1000 },

            { "[dbo].[SurrenderedGrzSet]", 1000 },
            { "[dbo].[SurrenderedGrzWriteOffActSet]", 1000 },
        };
        

    }
}
