// Stand-in for the obfuscator's hidden-string reader that Var's static constructor calls. It
// decodes nothing: entry N is the N-th appSettings value of the running program's configuration
// file (entry 0: the customs service's address).
using System.Configuration;

namespace X4vckRISblwYfhcLu1
{
    public static class ConfigReader
    {
        public static string D75ygOBQH(int index)
        {
            return ConfigurationManager.AppSettings[index];
        }
    }
}
