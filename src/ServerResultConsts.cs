/*
 * Result codes a server returns: success, GUID conflict, database error or service error.
 */
namespace IS.GTNExpert.Platform.SyncDB
{
    public enum ServerResultConsts
    {
        Correct = 0,
        ConflictGuid = 1,
        ErrorDatabase = 2,
        ErrorService = 3
    }
}
