/*
 * Application kinds; NONE is zero, so an unset value reads as NONE.
 */
namespace MonitoriaBase.Model.HardwareConf
{
    public enum EAppType
    {
        NONE,
        BackOffice,
        PDV,
    }
}
