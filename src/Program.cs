/*
 * Enables visual styles and runs the iTax form until it closes.
 */
namespace iTaxClient
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new iTax());
        }
    }
}
