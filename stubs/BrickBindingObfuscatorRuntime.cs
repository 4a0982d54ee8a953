// Stand-in for the obfuscator's runtime that part 002 calls. Its set-up call does nothing; its
// string reader decodes nothing and returns a placeholder naming the number asked for.
namespace dXaLLjTidObj0cioqW
{
    internal static class C8R5jhDLhEtPZIo8a0
    {
        internal static void aa()
        {
        }

        internal static string DZhw96oce(int number)
        {
            return "#" + number;
        }
    }
}
