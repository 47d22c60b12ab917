/*
 * Status values for a station; NONE is zero and the default.
 */
namespace MonitoriaBase.Model
{
    public enum StationInfoStatus
    {
        NONE,
        ACTIVE,
        INACTIVE,
        DELETED
    }
}
