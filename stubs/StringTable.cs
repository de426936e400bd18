// Stand-in for the program's obfuscated string table. It decodes nothing and restores no hidden
// string: each key comes back as its own text (4900 gives "4900"). The two keys that are set as a
// FileDialog.Filter get the "description|pattern" form that the dialog requires.
namespace StringTable
{
    internal static class StringLookup
    {
        internal static string e8Z2cyNK3(int key)
        {
            if (key == 3600 || key == 3698) return key + "|*.*";
            return key.ToString();
        }
    }
}
