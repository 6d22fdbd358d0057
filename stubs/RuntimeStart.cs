// Stand-in for the obfuscator's runtime start, which is not part of this source: it does nothing.
namespace LOES243EbYKmKmg9PG
{
    internal class GnrIWmdSCJyrvlrpKd
    {
        internal static void Q6wUvqWzPX3f2()
        {
        }
    }
}
