/*
 * Pairs a file's descriptive info with its raw content bytes.
 */
namespace MonitoriaBase.Model.DTO
{
    public class FileIntentionInput
    {
        public FileIntentionInfo FileInfo { get; set; }
        public byte[] FileBytes { get; set; }
    }
}
