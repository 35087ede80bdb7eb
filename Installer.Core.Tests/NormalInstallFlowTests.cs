using System.Collections.Generic;
using System.IO;
using System.Threading;
using Installer.Core.BundleProviders;
using Installer.Core.Helpers;
using Installer.Core.InstallerConfiguration;
using Installer.Core.InstallerFlow.Install;
using Installer.Core.InstallingStrategies;
using Installer.Core.StatReporter;
using Installer.Core.XmlContracts.Products;
using Newtonsoft.Json;
using Xunit;

namespace Installer.Core.Tests
{
    /// <summary>
    /// The test class is its own bundle provider, stat reporter and configuration, so it can pass
    /// itself three times and read back what the flow reported.
    /// </summary>
    public class NormalInstallFlowTests : IBundleProvider, IStatReporter, IConfigurationManager
    {
        private readonly List<string> _events = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty temp folder
        /// as the working directory.
        /// </summary>
        public string InstallFolder { get; } = Directory.CreateTempSubdirectory().FullName;

        Product[] IBundleProvider.GetBundleProducts(CancellationToken ct)
        {
            // touch creates a file named by its argument in the working directory, and false
            // always exits with a non-zero code, so "middle" fails.
            return new[]
            {
                new Product { Name = "first", Path = "touch", Arguments = "first" },
                new Product { Name = "middle", Path = "false" },
                new Product { Name = "third", Path = "touch", Arguments = "third" }
            };
        }

        void IStatReporter.Report(string statEvent)
        {
            _events.Add(statEvent);
        }

        [Fact]
        public void FailedProductStopsTheInstall()
        {
            var e = Assert.Throws<InstallationException>(() => new NormalInstallFlow(this, this, this).Install(CancellationToken.None));

            Assert.Equal(InstallErrorCode.ProductNotInstalled, e.ErrorCode);
            // The product before the failure has run and is not undone.
            Assert.True(File.Exists(Path.Combine(InstallFolder, "first")));
            // Nothing after the failed product is started.
            Assert.False(File.Exists(Path.Combine(InstallFolder, "third")));
            // The failure is reported before the exception is thrown.
            Assert.Equal(new[] { "first installed", "middle failed" }, _events);
        }

        [Fact]
        public void ExceptionKeepsMessageThroughJson()
        {
            // The message must survive a JSON round trip.
            var json = JsonConvert.SerializeObject(new InstallationException("broken", InstallErrorCode.ProductNotInstalled));

            Assert.Equal("broken", JsonConvert.DeserializeObject<InstallationException>(json).Message);
        }
    }
}
