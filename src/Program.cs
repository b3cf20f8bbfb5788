/*
 * Runs the Windows Forms application as a single instance: a named mutex decides whether this
 * process goes on, and only then are settings, whitespace characters and language loaded before
 * the main form opens.
 */
namespace DolphinTextEditorMenu
{
    static class Program
    {
        public static DolphinTextEditorMenu.Classes.SpecialKey SpecialKey = new DolphinTextEditorMenu.Classes.SpecialKey();
        public static string MemoryStickFile = "MemoryStick.config";
        public static DolphinTextEditorMenu.Classes.Translate Translation = new DolphinTextEditorMenu.Classes.Translate();
        public static System.Random Random = new System.Random();
        private static System.Threading.Mutex cMutex;
        public static char[] WhiteSpaces;
        public static Classes.Language Language;
        [System.STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            string cFileName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            // The mutex name is the executable's file name without extension, so copies of the
            // same executable share it.
            cMutex = new System.Threading.Mutex(true, cFileName);

            // With a zero timeout, a second instance fails at once and leaves Main without opening
            // a form.
            if (cMutex.WaitOne(0, false))
            {
                Classes.Common.LoadMemoryStickSettings();
                Classes.Common.GetWhiteSpaceChars();
                Classes.Common.GetLanguage();
                System.Windows.Forms.Application.Run(new frmMain());
            }
        }
    }
}
