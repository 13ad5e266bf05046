/*
 * Opens a PDF manual kept beside the executable with the system's default handler. If starting it
 * throws, the program asks the user whether to open the manual online, and only a Yes answer
 * starts the web address.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

namespace CNT39
{
    class Program
    {
        static void Main(string[] args)
        {
            string exePath = Assembly.GetExecutingAssembly().Location;

            String filename = Path.GetFileName(exePath);
            filename = Path.DirectorySeparatorChar + filename;

            // Removing the separator plus file name leaves the folder, e.g. C:\app\tool.exe
            // becomes C:\app.
            String pdfpath = exePath.Replace(filename, "");
            pdfpath = Path.Combine(pdfpath, "KAZ-740Pmanual.pdf");

            try
            {
                // A missing file makes this throw Win32Exception, which derives from
                // SystemException and lands in the catch below.
                Process.Start(pdfpath);
            }
            catch (SystemException)
            {
                // The second button, No, is the default; No and Cancel both just end the program.
                DialogResult result = MessageBox.Show("取説がダウンロードされていません。Webにアクセスしますか？" + '\n'+ "ヒント:取説をダウンロードしておくと、オフラインでも取説をみることができます。", "質問", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    Process.Start("http://www.manual-site.example/data/manual/KAZ740P_8_20180109.pdf");
                }
            }
        }
    }
}
