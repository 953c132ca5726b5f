/*
 * Checks that Var.url matches the value of the first appSettings entry in the test assembly's
 * config file.
 */
using System.Xml;
using GlobaVariable;
using Xunit;

namespace Customs.Tests
{
    public class VarTests
    {
        [Fact]
        public void UrlIsTheAddressInTheConfigurationFile()
        {
            XmlDocument config = new XmlDocument();
            // The config file sits beside the test assembly, named by its path plus .config.
            config.Load(typeof(VarTests).Assembly.Location + ".config");
            string written = config.SelectSingleNode("/configuration/appSettings/add[1]/@value").Value;

            Assert.Equal(written, Var.url);
        }
    }
}
