// Stand-in for the class that hid the program's own strings. It decodes nothing and holds no
// text: ffNKPLLQi does nothing and HuiZn55GM returns an empty string for every index.
namespace App.Encoding
{
    internal static class ResourceDecryptor
    {
        internal static void ffNKPLLQi()
        {
        }

        internal static string HuiZn55GM(int index)
        {
            return string.Empty;
        }
    }
}
