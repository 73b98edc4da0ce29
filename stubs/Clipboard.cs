// Stand-in for the Android clipboard plugin class and the device clipboard behind it:
// setText keeps the text, getText gives back the last text set.
namespace jp.ne.donuts.uniclipboard
{
    public class Clipboard
    {
        private static string text;

        public static void setText(string str)
        {
            text = str;
        }

        public static string getText()
        {
            return text;
        }
    }
}
