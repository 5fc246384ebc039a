/*
 * Handles the license session and the local settings file. The constructor loads setting.json from
 * the program folder. Login posts the license key and, on success, keeps the server's list of
 * SP-API key sets. Logout posts again and ignores any failure. SaveSetting replaces the settings
 * both in memory and on disk. Sv_ApiSpApi holds nothing until a Login succeeds.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace common
{
    /// <summary>
    /// ライセンス
    /// </summary>
    public class clsLicense
    {
        static readonly HttpClient objHttp = new HttpClient();

        /// <summary>
        /// 設定ファイル（プログラムと同じフォルダ）
        /// </summary>
        static readonly string sSettingPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.json");

        /// <summary>
        /// 保存された設定（JSON）
        /// </summary>
        public string Sv_Setting { get; private set; } = "";

        /// <summary>
        /// 共用サーバーのAPIキー一覧
        /// </summary>
        public List<SPAPI> Sv_ApiSpApi { get; private set; } = new List<SPAPI>();

        public clsLicense()
        {
            // Without the file, Sv_Setting stays the empty string.
            if (File.Exists(sSettingPath))
            {
                Sv_Setting = File.ReadAllText(sSettingPath);
            }
        }

        /// <summary>
        /// ライセンス認証（認証されると共用サーバーのAPIキー一覧を受け取る）
        /// </summary>
        public async Task<bool> Login()
        {
            try
            {
                using (HttpResponseMessage objResponse = await Post("login"))
                {
                    // On refusal the key list is left as it was.
                    if (!objResponse.IsSuccessStatusCode)
                    {
                        return false;
                    }

                    // A JSON body of null becomes an empty list; property names must match the
                    // SPAPI names exactly, since no case-insensitive option is set.
                    Sv_ApiSpApi = JsonSerializer.Deserialize<List<SPAPI>>(await objResponse.Content.ReadAsStringAsync()) ?? new List<SPAPI>();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ログアウト（失敗しても例外は出さない）
        /// </summary>
        public async Task Logout()
        {
            try
            {
                (await Post("logout")).Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 設定の保存
        /// </summary>
        /// <param name="_json">設定（JSON）</param>
        public Task SaveSetting(string _json)
        {
            Sv_Setting = _json;
            // A write error throws straight out of this call, not through the returned task, and
            // by then the in-memory value has already changed.
            File.WriteAllText(sSettingPath, _json);

            return Task.CompletedTask;
        }

        /// <summary>
        /// ライセンスキーをライセンスサーバーに送る
        /// </summary>
        private Task<HttpResponseMessage> Post(string _action)
        {
            string sJson = JsonSerializer.Serialize(new { LicenseKey = ConfigurationManager.AppSettings["LicenseKey"] });

            // The action is appended with no separator, so a base URL ending in /license/ gives
            // /license/login.
            return objHttp.PostAsync(ConfigurationManager.AppSettings["LicenseServerUrl"] + _action, new StringContent(sJson, Encoding.UTF8, "application/json"));
        }
    }
}
