using System.Diagnostics;
using System.Threading;
using Installer.Core.BundleProviders;
using Installer.Core.Helpers;
using Installer.Core.InstallerConfiguration;
using Installer.Core.InstallingStrategies;
using Installer.Core.StatReporter;
using Installer.Core.XmlContracts.Products;

namespace Installer.Core.InstallerFlow
{
    public abstract class InstallFlowBase
    {
        private readonly IBundleProvider _bundleProvider;
        private readonly IStatReporter _stat;
        private readonly IConfigurationManager _configurationManager;

        protected InstallFlowBase(IBundleProvider bundleProvider, IStatReporter stat, IConfigurationManager configurationManager)
        {
            _bundleProvider = bundleProvider;
            _stat = stat;
            _configurationManager = configurationManager;
        }

        protected abstract Product[] OfferProductsToUser(Product[] bundleProducts, CancellationToken ct);

        /// <summary>
        /// Products run one at a time, in the order returned by OfferProductsToUser. The first
        /// non-zero exit code stops the whole install. Products already installed are not rolled
        /// back.
        /// </summary>
        public void Install(CancellationToken ct)
        {
            foreach (var product in OfferProductsToUser(_bundleProvider.GetBundleProducts(ct), ct))
            {
                // Cancellation is checked only between products, so a running product process is
                // never interrupted.
                ct.ThrowIfCancellationRequested();
                var startInfo = new ProcessStartInfo(product.Path, product.Arguments)
                {
                    WorkingDirectory = _configurationManager.InstallFolder
                };
                using (var process = Process.Start(startInfo))
                {
                    // The exit code is only valid once the process has exited.
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        _stat.Report(product.Name + " failed");
                        throw new InstallationException(product.Name + " was not installed", InstallErrorCode.ProductNotInstalled);
                    }
                }
                // Success is reported only after the process is disposed, and never for a failed
                // product.
                _stat.Report(product.Name + " installed");
            }
        }
    }
}
