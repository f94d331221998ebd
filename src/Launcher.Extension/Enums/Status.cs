/*
 * Names the stages and outcomes of a launcher task, as reported by ClientDownloader's status
 * event.
 */
namespace Launcher.Extension.Enums
{
    public enum Status
    {
        None,
        Completed,
        Error,
        ErrorHash,
        InProccess,
        InProccessDownload,
        InProccessUpdate,
        Downloading
    }
}
