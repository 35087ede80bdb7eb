namespace Installer.Core.InstallerConfiguration
{
    public interface IConfigurationManager
    {
        /// <summary>
        /// Used as the working directory of every product process.
        /// </summary>
        string InstallFolder { get; }
    }
}
