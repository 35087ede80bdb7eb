using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Installer.Core.BundleProviders;
using Installer.Core.Helpers;
using Installer.Core.InstallerConfiguration;
using Installer.Core.InstallerFlow.Install;
using Installer.Core.StatReporter;
using Installer.Core.XmlContracts.Products;

namespace Installer.Example
{
    public class Program : IBundleProvider, IStatReporter, IConfigurationManager
    {
        private readonly string _bundleFile;

        public Program(string bundleFile, string installFolder)
        {
            _bundleFile = bundleFile;
            InstallFolder = installFolder;
        }

        public string InstallFolder { get; }

        public Product[] GetBundleProducts(CancellationToken ct)
        {
            using (var stream = File.OpenRead(_bundleFile))
            {
                // Expects an XmlSerializer array document of Product elements. The file is closed
                // on return.
                return (Product[])new XmlSerializer(typeof(Product[])).Deserialize(stream);
            }
        }

        public void Report(string statEvent)
        {
            Console.WriteLine(statEvent);
        }

        /// <summary>
        /// args[0] is the bundle XML file and args[1] is the install folder. Missing arguments
        /// throw before the try block.
        /// </summary>
        public static int Main(string[] args)
        {
            var caller = new Program(args[0], args[1]);
            try
            {
                new NormalInstallFlow(caller, caller, caller).Install(CancellationToken.None);
                return 0;
            }
            catch (InstallationException e)
            {
                // Exit code 1 covers only installation failures. Any other exception propagates
                // out of Main.
                Console.WriteLine($"{e.ErrorCode}: {e.Message}");
                return 1;
            }
        }
    }
}
