// Stand-in for the obfuscator's runtime that part 006 calls. Its set-up call does nothing; its
// string reader decodes nothing and returns a placeholder naming the number asked for.
namespace b
{
    internal static class y8RNa1WwwhTtRuMF9C
    {
        internal static void IFmYPm14h()
        {
        }

        internal static string WxHQ0XoHv(int number)
        {
            return "#" + number;
        }
    }
}
