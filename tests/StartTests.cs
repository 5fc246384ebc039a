/*
 * Checks start-up and shutdown against the local servers: the license refusal, settings surviving
 * a restart through setting.json, a broken settings file, logout finishing before the window
 * closes, and the ASIN format test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using common;
using Xunit;

namespace tests
{
    /// <summary>
    /// 起動、設定タブ、終了
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// This is the same file clsLicense reads and writes, so these tests delete it before and
        /// after use.
        /// </summary>
        static readonly string sSettingPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.json");
        static readonly string[] lstKeyNames = { "txtSpAccessKeyId", "txtSpSecretAccessKey", "txtSpClientId", "txtSpClientSecret", "txtSpRefreshtoken" };

        [Fact]
        public async Task Start_LicenceStandInRefuses()
        {
            int iBefore = clsApp.Log.Count;
            clsLicense objLicense = new clsLicense();

            Assert.False(await objLicense.Login());
            Assert.Empty(objLicense.Sv_ApiSpApi);
            // Only entries added after iBefore are searched, since other tests may log requests
            // meanwhile.
            Assert.Contains("POST /license/login", clsApp.Log.Skip(iBefore));
        }

        [Fact]
        public void Settings_OwnKeysComeBackAtNextStart()
        {
            File.Delete(sSettingPath);
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                // With no settings file, the key boxes start disabled.
                Assert.False(objApp.Ui(() => objApp.Get<TextBox>("txtSpAccessKeyId").Enabled));
                objApp.Ui(() => objApp.Get<TabControl>("tabControl").SelectedIndex = 1);
                objApp.Ui(() => objApp.Get<RadioButton>("rdoSpClient").Checked = true);
                foreach (string sName in lstKeyNames)
                {
                    // Each value is padded with spaces and reads back trimmed after the restart,
                    // e.g. " txtSpClientId " becomes txtSpClientId.
                    objApp.Ui(() => objApp.Get<TextBox>(sName).Text = " " + sName + " ");
                }
                objApp.Click("btnSettingSave");
                objApp.WaitIdle();
            }

            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                Assert.True(objApp.Ui(() => objApp.Get<RadioButton>("rdoSpClient").Checked && !objApp.Get<RadioButton>("rdoSpServer").Checked));
                foreach (string sName in lstKeyNames)
                {
                    Assert.Equal(sName, objApp.Ui(() => objApp.Get<TextBox>(sName).Text));
                    // Own keys were chosen, so the boxes come back enabled.
                    Assert.True(objApp.Ui(() => objApp.Get<TextBox>(sName).Enabled));
                }
            }
            File.Delete(sSettingPath);
        }

        [Fact]
        public void Settings_FileThatDoesNotParseLeavesDefaults()
        {
            // Truncated JSON; the shared-server choice and the disabled key boxes remain.
            File.WriteAllText(sSettingPath, "{\"SpServer\":false,\"SpClient\":tr");
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                Assert.True(objApp.Ui(() => objApp.Get<RadioButton>("rdoSpServer").Checked));
                Assert.False(objApp.Ui(() => objApp.Get<TextBox>("txtSpRefreshtoken").Enabled));
            }
            File.Delete(sSettingPath);
        }

        [Fact]
        public void Closing_LogoutReachesStandInBeforeWindowCloses()
        {
            int iBefore = clsApp.Log.Count;

            clsApp objApp = new clsApp(new clsLicense());
            lock (clsApp.Log)
            {
                // スタンドインが要求を記録できない間はログアウトが終わらず、画面は閉じないこと
                objApp.Close();
                // The 1 s wait must time out while the lock is held; once the lock is released,
                // closing must finish within 30 s.
                Assert.False(objApp.objClosed.Wait(1000));
            }
            Assert.True(objApp.objClosed.Wait(30000));

            Assert.Contains("POST /license/logout", clsApp.Log.Skip(iBefore));
        }

        [Fact]
        public void IsAsin_TenCapitalLettersOrDigits()
        {
            Assert.True("B000000001".IsAsin());
            Assert.True("4003101014".IsAsin());
            Assert.False("".IsAsin());
            Assert.False("b000000001".IsAsin());
            Assert.False("B00000001".IsAsin());
            Assert.False("B0000000011".IsAsin());
            Assert.False("B00000000-".IsAsin());
            // This is ten characters long, but the space is neither a capital nor a digit.
            Assert.False(" B00000001".IsAsin());
            Assert.False("B000000001\n".IsAsin());
        }
    }
}
