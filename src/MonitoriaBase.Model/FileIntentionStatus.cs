/*
 * Lists the states a file request can be in, from not requested through size or extension
 * rejection to downloaded.
 */
namespace MonitoriaBase.Model
{
    public enum FileIntentionStatus
    {
        NONE,
        NOT_REQUESTED,
        INVALID_FILE_SIZE,
        INVALID_ZIP_SIZE,
        INVALID_EXTENTION,
        NOT_FOUND,
        DOWNLOADING,
        DOWNLOADED
    }
}
