// Stand-in for the obfuscator's runtime that part 012 calls. Its set-up call does nothing; its
// string reader decodes nothing and returns a placeholder naming the number asked for.
namespace ResourceLoading
{
    internal static class ResourceLoader
    {
        internal static string ReadEncodedString(int number)
        {
            return "#" + number;
        }
    }
}

namespace Bootstrap
{
    internal static class Bootstrap2
    {
        internal static void WarmUp()
        {
        }
    }
}
