namespace Installer.Core.XmlContracts.Products
{
    /// <summary>
    /// Name labels stat events and errors, Path is the executable, and Arguments is its command
    /// line.
    /// </summary>
    public class Product
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string Arguments { get; set; }
    }
}
