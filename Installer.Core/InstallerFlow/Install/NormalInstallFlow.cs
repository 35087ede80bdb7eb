using System.Threading;
using Installer.Core.BundleProviders;
using Installer.Core.InstallerConfiguration;
using Installer.Core.StatReporter;
using Installer.Core.XmlContracts.Products;

namespace Installer.Core.InstallerFlow.Install
{
    public class NormalInstallFlow : InstallFlowBase
    {
        protected override Product[] OfferProductsToUser(Product[] bundleProducts, CancellationToken ct)
        {
            // The user is never asked; the same array comes back, so every bundle product installs
            // in its given order.
            return bundleProducts;
        }

        public NormalInstallFlow(IBundleProvider bundleProvider, IStatReporter stat, IConfigurationManager configurationManager) : base(bundleProvider, stat, configurationManager)
        {
        }
    }
}
