/*
 * Flattens one module of a machine into a row of strings, pairing it with the machine's hardware
 * id and system family. A module without its own IdApp falls back to its parent's IdModule.
 * Optional values that are missing or unparsable stay null instead of taking a placeholder.
 */
using MonitoriaBase.Model.HardwareConf;
using MonitoriaBase.Model.Helpers;
using System;

namespace MonitoriaBase.Model.Consulta.Excel
{
    public class ModuloEx
    {
        public ModuloEx(HardwareInfo hinfo, LocalModuleInfo localModuleInfo, LocalModuleInfo localModuleInfoPai)
        {
            HardwareId = hinfo.HardwareId;
            SystemFamily = hinfo.OperatingSystem.SystemFamily;            
            // NomeProduto and IdApp get the same value. If IdApp is null or empty, the parent's
            // IdModule is used, so the parent must be non-null in that case.
            NomeProduto = !string.IsNullOrEmpty(localModuleInfo.IdApp) ? localModuleInfo.IdApp : localModuleInfoPai.IdModule;
            IdApp = !string.IsNullOrEmpty(localModuleInfo.IdApp) ? localModuleInfo.IdApp : localModuleInfoPai.IdModule;
            IdModule = localModuleInfo.IdModule;
            if (localModuleInfo.License != null)
                License = localModuleInfo.License.Text;
            ExecPath = localModuleInfo.ExecPath;
            // DateTime.MinValue counts as "never executed" and leaves ExecDate null. Otherwise the
            // date is written day-first with a 24-hour clock.
            if (localModuleInfo.ExecDate != DateTime.MinValue)
                ExecDate = localModuleInfo.ExecDate.ToString("dd/MM/yyyy HH:mm:ss");
            AppVer = localModuleInfo.AppVer;
            DataBase = localModuleInfo.DataBase;
            DataBaseVer = localModuleInfo.DataBaseVer;
            DataBaseServer = localModuleInfo.DataBaseServer;
            DataBaseName = localModuleInfo.DataBaseName;
            // TryParse uses the current culture, and unparsable text leaves DataBaseSize null.
            // Dividing by 1048576, which is 1024×1024, turns 5242880 into 5. The "F" format then
            // writes that as "5.00", or "5,00" under a comma-decimal culture.
            if (double.TryParse(localModuleInfo.DataBaseSize, out var _dataBaseSize))
            {
                _dataBaseSize = _dataBaseSize / 1048576d;
                DataBaseSize = _dataBaseSize.ToString("F");
            }
        }

        public Guid HardwareId { get; set; }
        public string SystemFamily { get; set; }
        public string NomeProduto { get; set; }
        public string IdApp { get; set; }
        public string IdModule { get; set; }
        public string License { get; set; }
        public string ExecPath { get; set; }
        public string ExecDate { get; set; }
        public string AppVer { get; set; }
        public string DataBase { get; set; }
        public string DataBaseVer { get; set; }
        public string DataBaseServer { get; set; }
        public string DataBaseName { get; set; }
        public string DataBaseSize { get; set; }
    }

}
