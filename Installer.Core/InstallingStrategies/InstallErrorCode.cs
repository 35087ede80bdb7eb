namespace Installer.Core.InstallingStrategies
{
    public enum InstallErrorCode
    {
        /// <summary>
        /// Listed first, so it is the default value.
        /// </summary>
        Unknown,
        ProductNotInstalled
    }
}
