// Stand-in for the obfuscator's hidden-string table, which is not part of this source.
// Nothing is decoded: every id answers null, so the strings it hid (Common's money and date
// formats, HtmlHelper's upgrade address) are not available in this build.
namespace PRyNfW6mjuaTGj2S0j
{
    internal class x2e4SAFyXo7xT4t2H1
    {
        internal static object x18ZyIKtY(int id)
        {
            return null;
        }
    }
}
