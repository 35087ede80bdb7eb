using System.Threading;
using Installer.Core.XmlContracts.Products;

namespace Installer.Core.BundleProviders
{
    /// <summary>
    /// Source of the products that the flow offers and then installs.
    /// </summary>
    public interface IBundleProvider
    {
        Product[] GetBundleProducts(CancellationToken ct);
    }
}
