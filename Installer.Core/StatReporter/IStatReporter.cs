namespace Installer.Core.StatReporter
{
    /// <summary>
    /// Receives one event per product: "&lt;Name&gt; installed" or "&lt;Name&gt; failed".
    /// </summary>
    public interface IStatReporter
    {
        void Report(string statEvent);
    }
}
