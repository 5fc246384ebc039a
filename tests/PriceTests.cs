/*
 * Drives the price tab end to end against the local SP-API server. The key sets come from the
 * accounts array in data.json and are either typed in as own keys or placed in a clsLicense's
 * shared list. Each test presses start through Start and answers the message boxes in order. It
 * then checks the box texts, the single CSV written (read as Shift_JIS), or that no file appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using common;
using Xunit;

namespace tests
{
    /// <summary>
    /// 販売価格取得タブ（スタンドインの SP-API と data.json の出品に対して）
    /// </summary>
    public class PriceTests
    {
        /// <summary>
        /// This is the same data.json the server answers from, so these keys are the ones its token
        /// endpoint accepts; entries 0 and 1 are used.
        /// </summary>
        static readonly List<SPAPI> lstAccounts = JsonSerializer.Deserialize<List<SPAPI>>(
            JsonDocument.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"))).RootElement.GetProperty("accounts").GetRawText());

        /// <summary>
        /// キーの1つを変えた、断られるキー
        /// </summary>
        static SPAPI Refused(SPAPI _keys, string _secretKey, string _refreshToken) => new SPAPI
        {
            Clientid = _keys.Clientid,
            Clientsecret = _keys.Clientsecret,
            Accesskey = _keys.Accesskey,
            Secretkey = _secretKey ?? _keys.Secretkey,
            Refreshtoken = _refreshToken ?? _keys.Refreshtoken
        };

        /// <summary>
        /// Login is skipped because the license server here refuses every key; the shared list is
        /// filled directly instead.
        /// </summary>
        static clsLicense Shared(params SPAPI[] _keys)
        {
            clsLicense objLicense = new clsLicense();
            objLicense.Sv_ApiSpApi.AddRange(_keys);
            return objLicense;
        }

        static void OwnKeys(clsApp _app, SPAPI _keys)
        {
            _app.Ui(() =>
            {
                _app.Get<RadioButton>("rdoSpClient").Checked = true;
                _app.Get<TextBox>("txtSpAccessKeyId").Text = _keys.Accesskey;
                _app.Get<TextBox>("txtSpSecretAccessKey").Text = _keys.Secretkey;
                _app.Get<TextBox>("txtSpClientId").Text = _keys.Clientid;
                _app.Get<TextBox>("txtSpClientSecret").Text = _keys.Clientsecret;
                // The last text is returned only so the callback has a result, since Ui takes a
                // function; the progress hook below returns true for the same reason.
                return _app.Get<TextBox>("txtSpRefreshtoken").Text = _keys.Refreshtoken;
            });
        }

        /// <summary>
        /// 販売価格取得を押し、出たメッセージボックスに順に答えて、その本文を返す
        /// </summary>
        static List<string> Start(clsApp _app, string _asins, params DialogResult[] _answers)
        {
            _app.Ui(() => _app.Get<TextBox>("txtAsin").Text = _asins);
            _app.Click("btnPriceStart");
            List<string> lstMessages = _answers.Select(o => _app.Answer(o)).ToList();
            _app.WaitIdle();
            return lstMessages;
        }

        /// <summary>
        /// Lines are split on bare commas with no quote handling, so the asserted fields must
        /// contain no commas or quotes.
        /// </summary>
        static List<string[]> ReadCsv(string _path) => File.ReadAllLines(_path, Encoding.GetEncoding("shift_jis")).Select(s => s.Split(',')).ToList();

        [Fact]
        public void OwnKeys_New_WritesEveryOfferOfEachAsin()
        {
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                OwnKeys(objApp, lstAccounts[0]);
                // Of six lines, the blank one, the repeated B000000001 and the lowercase
                // b00000000x drop out. That leaves three ASINs, so four rows with the header.
                List<string> lstMessages = Start(objApp, "B000000001\r\nB000000002\r\n\r\nB000000001\r\nb00000000x\r\nB000000003", DialogResult.OK);

                string sFile = Assert.Single(clsApp.OutputFiles());
                Assert.Contains(Path.GetFileName(sFile), lstMessages[0]);
                List<string[]> lstRows = ReadCsv(sFile);
                Assert.Equal(4, lstRows.Count);
                // Two leading columns plus six for each of three seller slots, the most offers any
                // ASIN here has; B000000002 has two sellers, so its last six cells are empty.
                Assert.All(lstRows, o => Assert.Equal(2 + 3 * 6, o.Length));
                Assert.Equal(new[] { "ASIN", "商品の状態", "SellerId1", "販売価格1", "配送料1", "Amazonポイント1", "Amazonプライム対象1", "発送元1" }, lstRows[0].Take(8));
                // Prime shows as 1 and non-Prime as an empty cell.
                Assert.Equal(new[] { "B000000001", "新品", "A1STUBPRIMEJP", "1980", "0", "20", "1", "JP", "A2STUBJP", "1850", "350", "0", "", "JP", "A3STUBCN", "1500", "800", "0", "", "CN" }, lstRows[1]);
                Assert.Equal(new[] { "B000000002", "新品", "A2STUBJP", "3200", "0", "0", "", "JP", "A5STUBUS", "2800", "1500", "0", "1", "US", "", "", "", "", "", "" }, lstRows[2]);
                Assert.Equal("B000000003", lstRows[3][0]);
            }
        }

        [Fact]
        public void OwnKeys_Used_KeepsOnlyOffersThatPassEveryFilter()
        {
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                OwnKeys(objApp, lstAccounts[1]);
                objApp.Ui(() => objApp.Get<RadioButton>("rdoConditionUsed").Checked = true);
                objApp.Ui(() => objApp.Get<CheckBox>("chkSubConditionAcceptable").Checked = false);
                objApp.Ui(() => objApp.Get<CheckBox>("chkPrime").Checked = true);
                objApp.Ui(() => objApp.Get<CheckBox>("chkShipsFromJp").Checked = true);
                Start(objApp, "B000000001\nB000000002\nB000000003", DialogResult.OK);

                List<string[]> lstRows = ReadCsv(Assert.Single(clsApp.OutputFiles()));
                Assert.Equal(3, lstRows.Count);
                // Used adds a sub-condition column, so each seller takes 7 columns. One seller
                // passes the filters and B000000003 has none, so only two data rows follow the
                // header.
                Assert.All(lstRows, o => Assert.Equal(2 + 1 * 7, o.Length));
                Assert.Equal(new[] { "B000000001", "中古品", "A4STUBUSED", "ほぼ新品", "1600", "0", "16", "1", "JP" }, lstRows[1]);
                Assert.Equal(new[] { "B000000002", "中古品", "A4STUBUSED", "良い", "2100", "0", "21", "1", "JP" }, lstRows[2]);
            }
        }

        [Fact]
        public void Shared_FirstKeySetThatPassesIsUsed_NoneBusy()
        {
            // The first set fails the signature check because of the wrong secret, so the second
            // set is tried and writes the file.
            using (clsApp objApp = new clsApp(Shared(Refused(lstAccounts[0], "wrong", null), lstAccounts[1])))
            {
                Start(objApp, "B000000003", DialogResult.OK);
                Assert.Single(clsApp.OutputFiles());
            }

            // Here the second set also fails, at the token endpoint, on the wrong refresh token;
            // the result is the busy message and no file.
            using (clsApp objApp = new clsApp(Shared(Refused(lstAccounts[0], "wrong", null), Refused(lstAccounts[1], null, "wrong"))))
            {
                List<string> lstMessages = Start(objApp, "B000000003", DialogResult.OK);
                Assert.StartsWith("共有サーバーが混雑しています。", lstMessages[0]);
                Assert.Empty(clsApp.OutputFiles());
            }
        }

        [Fact]
        public void Refusals_KeysAndInputs()
        {
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                OwnKeys(objApp, Refused(lstAccounts[0], "wrong", null));
                // With own keys, the same refusal gives a different message than with shared keys.
                Assert.StartsWith("設定されたAPIキーが利用できませんでした。", Start(objApp, "B000000001", DialogResult.OK)[0]);

                // The log count stays the same, so a blank ASIN list and a blank client secret are
                // both rejected before any request; a single space counts as unset.
                int iBefore = clsApp.Log.Count;
                Assert.Equal("ASINを指定してください。", Start(objApp, " \r\n", DialogResult.OK)[0]);
                objApp.Ui(() => objApp.Get<TextBox>("txtSpClientSecret").Text = " ");
                Assert.StartsWith("設定されていないAPIキーがあります。", Start(objApp, "B000000001", DialogResult.OK)[0]);
                Assert.Equal(iBefore, clsApp.Log.Count);
                Assert.Empty(clsApp.OutputFiles());
            }
        }

        [Fact]
        public void Stop_AsksToSavePartialResults()
        {
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                OwnKeys(objApp, lstAccounts[0]);
                // 1件目が届いたところで中止を押す
                objApp.Ui(() =>
                {
                    // A label ending in 1 / 2 means the first of two ASINs has arrived; pressing
                    // stop then leaves the second unrequested.
                    objApp.Get<Label>("lblProgressMessage").TextChanged += (s, e) =>
                    {
                        if (((Label)s).Text.EndsWith("1 / 2"))
                        {
                            objApp.Get<Button>("btnProgressStop").PerformClick();
                        }
                    };
                    return true;
                });

                // Yes keeps the partial result and OK closes the following message, so the CSV
                // holds the header and B000000001 only.
                List<string> lstMessages = Start(objApp, "B000000001\nB000000002", DialogResult.Yes, DialogResult.OK);
                Assert.StartsWith("途中まで取得した販売価格情報があります。", lstMessages[0]);
                List<string[]> lstRows = ReadCsv(Assert.Single(clsApp.OutputFiles()));
                Assert.Equal(new[] { "ASIN", "B000000001" }, lstRows.Select(o => o[0]));

                File.Delete(clsApp.OutputFiles()[0]);
                // The label handler is still attached, so this run stops at the same point;
                // answering No saves nothing.
                Start(objApp, "B000000001\nB000000002", DialogResult.No);
                Assert.Empty(clsApp.OutputFiles());
            }
        }

        [Fact]
        public void NoSellerPasses_NothingWritten()
        {
            using (clsApp objApp = new clsApp(new clsLicense()))
            {
                OwnKeys(objApp, lstAccounts[0]);
                objApp.Ui(() => objApp.Get<RadioButton>("rdoConditionUsed").Checked = true);
                foreach (string sName in new[] { "chkSubConditionLikenew", "chkSubConditionVerygood", "chkSubConditionGood", "chkSubConditionAcceptable" })
                {
                    // Each callback captures its own sName, since every foreach iteration has a
                    // fresh variable.
                    objApp.Ui(() => objApp.Get<CheckBox>(sName).Checked = false);
                }

                // Used with every sub-condition unchecked lets no offer pass.
                Assert.Equal("販売価格取得条件にマッチするセラーが見つかりませんでした。", Start(objApp, "B000000001", DialogResult.OK)[0]);
                Assert.Empty(clsApp.OutputFiles());
            }
        }
    }
}
