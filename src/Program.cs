/*
 * Lets the Windows Forms app run only after the license server accepts the key, and passes the
 * logged-in clsLicense to frmApp.
 */
using System;
using System.Windows.Forms;
using common;

namespace amazonproduct
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            clsLicense objLicense = new clsLicense();
            // GetResult blocks here; Login returns false for refusals and errors alike, so both
            // end the program.
            if (!objLicense.Login().GetAwaiter().GetResult())
            {
                MessageBox.Show("ライセンス認証に失敗しました。\nライセンスキーを確認してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.Run(new frmApp(objLicense));
        }
    }
}
