/*
 * Holds seven monitoring settings, all kept as strings: four schedule expressions, two megabyte
 * size limits and the accepted file list. Nothing here parses or validates them, so callers
 * convert the text. The Equals method compares two instances setting by setting.
 */
namespace MonitoriaBase.Model.Configuration
{
    public class ConfigurationDTO
    {
        public string SizeToZipFileMb { get; set; }

        public string SizeToFileMb { get; set; }

        public string AcceptedFiles { get; set; }

        public string CronToHasFile { get; set; }

        public string CronToIsAlive { get; set; }

        public string CronToMachineInfo { get; set; }

        public string CronToConfigCheck { get; set; }

        public ConfigurationDTO()
        {
        }

        /// <summary>
        /// Parameters come in a different order from the property declarations: the four schedule
        /// values, then the two sizes, then accepted files. Positional callers must follow this
        /// order.
        /// </summary>
        public ConfigurationDTO(string cronToHasFile, 
            string cronToIsAlive, 
            string cronToMachineInfo, 
            string cronToConfigCheck, 
            string sizeToZipFileMb, 
            string sizeToFileMb, 
            string acceptedFiles)
        {
            CronToHasFile = cronToHasFile;
            CronToIsAlive = cronToIsAlive;
            CronToMachineInfo = cronToMachineInfo;
            CronToConfigCheck = cronToConfigCheck;
            SizeToZipFileMb = sizeToZipFileMb;
            SizeToFileMb = sizeToFileMb;
            AcceptedFiles = acceptedFiles;
        }

        /// <summary>
        /// This overloads Equals rather than overriding it. Equals(object) and GetHashCode keep
        /// reference semantics, and a null argument throws. The strings are compared ordinally, so
        /// two nulls match.
        /// </summary>
        public bool Equals(ConfigurationDTO x)
        {
            return
                x.CronToHasFile == CronToHasFile &&
                x.CronToIsAlive == CronToIsAlive &&
                x.SizeToZipFileMb == SizeToZipFileMb &&
                x.SizeToFileMb == SizeToFileMb &&
                x.CronToMachineInfo == CronToMachineInfo &&
                x.CronToConfigCheck == CronToConfigCheck &&
                x.AcceptedFiles == AcceptedFiles;
        }
    }
}
