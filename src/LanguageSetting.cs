/*
 * Shows localized message boxes: the text key is looked up in the langRes resources for the given
 * culture, and the result is shown with an OK button and the chosen icon.
 */
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Resources;


namespace LandeVia
{
    class LanguageSetting : CIniFile
    {
        /// <summary>
        /// Locale identifiers in the LCID form that CultureInfo accepts.
        /// </summary>
        public const int GERMAN = 0x0407;
        public const int ENGLISH = 0x0409;
        public const int FRENCH = 0x040C;
        public const int SPANISH = 0x040A;
        public const int PORTUGUESE = 0x0816;
        public const int SPANISHInternational = 0x0C0A;
        private ResourceManager rm;
        public LanguageSetting()
		{
            // The resources are looked up in the assembly named TORVIRIO, not necessarily the one
            // running this code.
            Assembly assem = Assembly.Load("TORVIRIO");
            rm = new ResourceManager("LandeVia.Resources.langRes", assem);
        }
  
        public void ShowMessageBox(CultureInfo ci, string txt, MessageBoxIcon icon)
        {
            // txt is the resource key, not the message text; the caption is always empty.
            MessageBox.Show(rm.GetString(txt, ci), "", MessageBoxButtons.OK, icon);
        }
    }
}
