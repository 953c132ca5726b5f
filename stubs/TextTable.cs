// Stand-in for the hidden string table through which the obfuscated build reads its strings. It
// decodes nothing and holds no text: every entry is an empty string.
namespace Placeholders
{
    public static class TextTable
    {
        public static class Strings
        {
            public static string Get(int id)
            {
                return "";
            }
        }
    }
}
