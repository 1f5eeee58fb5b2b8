/*
 * Numeric codes that identify kinds of synchronization log entries, from successful connection,
 * package and database steps to their upload- and download-specific errors.
 */
namespace IS.GTNExpert.Platform.SyncDB
{
    public static class SynchronizationLogTypeConsts
    {
        #region Download

        /// <summary>
        /// Codes run from 1 to 31 with no gaps or repeats, so a new kind needs a code that none of
        /// these uses.
        /// </summary>
        public static long Connection = 1;
        public static long Package = 2;
        public static long WriteToDatabase = 3;
        public static long ReadFromDatabase = 4;

        /// <summary>
        /// Error codes 5 to 8 match the success codes 1 to 4 in order, and 9 adds an application
        /// error.
        /// </summary>
        public static long ErrorConnection = 5;
        public static long ErrorPackage = 6;
        public static long ErrorWriteToDatabase = 7;
        public static long ErrorReadFromDatabase = 8;
        public static long ErrorApplication = 9;

        /// <summary>
        /// SystemMessageOld and FileTransferOld keep codes 10 and 11, separate from SystemMessage
        /// 16 and FileTransfer 25.
        /// </summary>
        public static long SystemMessageOld = 10;
        public static long FileTransferOld = 11;
        /// <summary>
        /// Codes 12 to 28 mostly pair Upload and Download variants on consecutive numbers.
        /// </summary>
        public static long ActionUpload = 12;
        public static long ActionDownload = 13;
        public static long PackageUpload = 14;
        public static long PackageDownload = 15;
        public static long SystemMessage = 16;
        public static long ErrorConnectionUpload = 17;
        public static long ErrorConnectionDownload = 18;
        public static long ErrorPackageUpload = 19;
        public static long ErrorPackageDownload = 20;
        public static long ErrorDatabaseUpload = 21;
        public static long ErrorDatabaseDownload = 22;
        public static long ErrorActionUpload = 23;
        public static long ErrorActionDownload = 24;
        public static long FileTransfer = 25;
        public static long ErrorFileTransfer = 26;
        public static long ErrorApplicationUpload = 27;
        public static long ErrorApplicationDownload = 28;
        public static long ErrorIncompatibility = 29;
        public static long FileImport = 30;
        public static long FileExport = 31;
        
        #endregion Download
    }
}
