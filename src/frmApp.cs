/*
 * Fetches Amazon sale offers for a list of ASINs and writes them to a Shift_JIS CSV in a relative
 * "output" folder, with a second tab for choosing and saving API credentials. The license object
 * passed in supplies the saved settings JSON, a pool of shared credential sets, and the save and
 * logout calls. A price run flows from btnPriceStart_Click to GetSpApi, which yields a checked
 * clsSellingPartner, then to GetItemOfferFromASIN with a progress callback, and finally to Save,
 * which filters offers by the checkboxes and writes the file. ProgressView overlays a panel and
 * disables the tabs during work, and ctsCommon is the one cancellation source shared by the stop
 * button and the running fetch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csv;
using common;
using common.spapi;

namespace amazonproduct
{
    public partial class frmApp : Form
    {
        /// <summary>
        /// Set once in the constructor; read for saved settings in frmApp_Shown and for shared
        /// credentials in GetSpApi, and used for SaveSetting and Logout.
        /// </summary>
        clsLicense objLicense;
        /// <summary>
        /// Non-null only between the credential check and the end of btnPriceStart_Click;
        /// ProgressView and btnProgressStop_Click test it for null to decide whether the stop
        /// button can do anything.
        /// </summary>
        CancellationTokenSource ctsCommon;

        public frmApp(clsLicense _license)
        {
            InitializeComponent();

            objLicense = _license;
            // InitializeComponent must run first because the designer-created controls are the
            // fields every handler below reads; the title is the executing assembly's name
            // followed by the product version.
            Text = string.Format("{0} Version.{1}", Assembly.GetExecutingAssembly().GetName().Name, Application.ProductVersion);
        }

        #region イベント

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private async void frmApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is held back and this handler detached until Logout has finished, then
            // Application.Exit closes the window without coming back here.
            e.Cancel = true;
            FormClosing -= frmApp_FormClosing;
            await objLicense.Logout();

            Application.Exit();
        }

        private void frmApp_Shown(object sender, EventArgs e)
        {
            // All seven properties must exist with the expected JSON types; bad JSON or a missing
            // property throws, and the empty catch keeps whatever was already assigned, so fields
            // read before the failure hold loaded values and later ones keep designer defaults.
            try
            {
                using (JsonDocument json = JsonDocument.Parse(objLicense.Sv_Setting))
                {
                    JsonElement root = json.RootElement;

                    // Setting these fires rdoSp_CheckedChanged, which enables the key fields to
                    // match. If both values are false, neither button ends checked, and GetSpApi
                    // then takes the shared-server path because it only tests rdoSpClient.
                    rdoSpServer.Checked = root.GetProperty("SpServer").GetBoolean();
                    rdoSpClient.Checked = root.GetProperty("SpClient").GetBoolean();

                    txtSpAccessKeyId.Text = root.GetProperty("AccessKeyId").GetString();
                    txtSpSecretAccessKey.Text = root.GetProperty("SecretAccessKey").GetString();
                    txtSpClientId.Text = root.GetProperty("ClientId").GetString();
                    txtSpClientSecret.Text = root.GetProperty("ClientSecret").GetString();
                    txtSpRefreshtoken.Text = root.GetProperty("Refreshtoken").GetString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 処理中表示
        /// </summary>
        /// <param name="_enabled">表示/非表示</param>
        /// <param name="_message">処理中メッセージ</param>
        /// <param name="_max">プログレスMax</param>
        /// <param name="_val">プログレス位置</param>
        /// <param name="_cancel">キャンセル可否</param>
        private void ProgressView(bool _enabled, string _message = "", int _max = 0, int _val = 0, bool _cancel = false)
        {
            // Invoke runs the update on the UI thread, which lets Save call this from inside its
            // Task.Run loop as well as from event handlers; DoEvents then processes pending window
            // messages.
            Invoke(new MethodInvoker(delegate ()
            {
                lblProgressMessage.Text = _message;
                // A positive _max gives a determinate bar, e.g. _max 50 and _val 12 shows 12 of
                // 50; ProgressBar rejects a Value outside 0..Maximum, so callers pass _val no
                // larger than _max. With the default 0 the bar animates as a marquee and _val is
                // ignored.
                if (_max > 0)
                {
                    pgbProgress.Style = ProgressBarStyle.Blocks;

                    pgbProgress.Maximum = _max;
                    pgbProgress.Value = _val;
                }
                else
                {
                    pgbProgress.Style = ProgressBarStyle.Marquee;
                }

                // The stop button is usable only while a fetch owns ctsCommon, no cancel has been
                // requested yet, and the caller passes _cancel true; once cancel is requested
                // every later update keeps the "stopping" caption.
                if (ctsCommon == null)
                {
                    btnProgressStop.Text = "中止";
                    btnProgressStop.Enabled = false;
                }
                else if (ctsCommon.IsCancellationRequested)
                {
                    btnProgressStop.Text = "中止しています";
                    btnProgressStop.Enabled = false;
                }
                else
                {
                    btnProgressStop.Text = "中止";
                    btnProgressStop.Enabled = _cancel;
                }


                pnlProgress.Visible = _enabled;

                // The overlay panel is a child of the form, not of the tab control, so its stop
                // button stays clickable while the start and save buttons are blocked.
                tabControl.Enabled = !_enabled;
            }));

            Application.DoEvents();
        }

        private void btnProgressStop_Click(object sender, EventArgs e)
        {
            if (ctsCommon != null)
            {
                // The caption and state change at once for feedback; the running fetch sees the
                // request through ctsCommon.Token.
                btnProgressStop.Text = "中止しています";
                btnProgressStop.Enabled = false;

                ctsCommon?.Cancel();
            }
        }

        private async void btnSettingSave_Click(object sender, EventArgs e)
        {
            // Property names must match those frmApp_Shown reads back from Sv_Setting, or
            // restoring the settings would fail at the first missing name; values are trimmed
            // before saving.
            string json = JsonSerializer.Serialize(new
            {
                SpServer = rdoSpServer.Checked,
                SpClient = rdoSpClient.Checked,
                AccessKeyId = txtSpAccessKeyId.Text.Trim(),
                SecretAccessKey = txtSpSecretAccessKey.Text.Trim(),
                ClientId = txtSpClientId.Text.Trim(),
                ClientSecret = txtSpClientSecret.Text.Trim(),
                Refreshtoken = txtSpRefreshtoken.Text.Trim()
            });

            // No stop button appears here because ctsCommon is null outside a price fetch.
            ProgressView(true, "設定を保存しています。");
            await objLicense.SaveSetting(json);
            ProgressView(false);
        }

        /// <summary>
        /// Both radio buttons share this handler, and it reads rdoSpClient rather than sender, so
        /// the key fields end up editable exactly when the user's own keys are chosen, whichever
        /// button fired.
        /// </summary>
        private void rdoSp_CheckedChanged(object sender, EventArgs e)
        {
            lblSpAccessKeyId.Enabled = rdoSpClient.Checked;
            txtSpAccessKeyId.Enabled = rdoSpClient.Checked;
            lblSpSecretAccessKey.Enabled = rdoSpClient.Checked;
            txtSpSecretAccessKey.Enabled = rdoSpClient.Checked;
            lblSpClientId.Enabled = rdoSpClient.Checked;
            txtSpClientId.Enabled = rdoSpClient.Checked;
            lblSpClientSecret.Enabled = rdoSpClient.Checked;
            txtSpClientSecret.Enabled = rdoSpClient.Checked;
            lblSpRefreshtoken.Enabled = rdoSpClient.Checked;
            txtSpRefreshtoken.Enabled = rdoSpClient.Checked;
        }

        private void rdoCondition_CheckedChanged(object sender, EventArgs e)
        {
            // Save only looks at the grade checkboxes when Used is selected, so they are disabled
            // whenever New is chosen.
            gbSubCondition.Enabled = rdoConditionUsed.Checked;
        }

        /// <summary>
        /// 販売価格取得ボタン
        /// </summary>
        private async void btnPriceStart_Click(object sender, EventArgs e)
        {
            List<string> lstAsin;
            List<AmazonItemOffers> lstItemOffers = new List<AmazonItemOffers>();

            #region ■入力チェック

            // Validation runs before any network call: an empty ASIN box, or on the own-keys path
            // any of the five key fields blank, ends the click with an error and without showing
            // the overlay.
            if (string.IsNullOrWhiteSpace(txtAsin.Text.Trim()))
            {
                MessageBox.Show("ASINを指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (rdoSpClient.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtSpAccessKeyId.Text.Trim()) ||
                    string.IsNullOrWhiteSpace(txtSpSecretAccessKey.Text.Trim()) ||
                    string.IsNullOrWhiteSpace(txtSpClientId.Text.Trim()) ||
                    string.IsNullOrWhiteSpace(txtSpClientSecret.Text.Trim()) ||
                    string.IsNullOrWhiteSpace(txtSpRefreshtoken.Text.Trim()))
                {
                    MessageBox.Show("設定されていないAPIキーがあります。\n[設定]タブからAPIキーを設定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            #endregion

            try
            {
                // A null result means no credential set passed its check; CancelException jumps to
                // the shared tail, which clears ctsCommon and hides the overlay that GetSpApi left
                // showing.
                clsSellingPartner objSP = await GetSpApi();
                if (objSP == null)
                {
                    if (rdoSpClient.Checked)
                    {
                        MessageBox.Show("設定されたAPIキーが利用できませんでした。\n[設定]タブから有効なAPIキーを設定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("共有サーバーが混雑しています。\nしばらく時間を置いてから利用してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    throw new CancelException();
                }

                // The condition type is fixed for the whole request; Save later narrows Used
                // offers further by grade.
                string sConditionType = rdoConditionNew.Checked ? "New" : "Used";

                // Created only after credentials are found, so the stop button stays disabled
                // during the key check.
                ctsCommon = new CancellationTokenSource();
                try
                {
                    if (!string.IsNullOrWhiteSpace(txtAsin.Text.Trim()))
                    {
                        // Each text line is one candidate, passed untrimmed to IsAsin; failing
                        // lines are dropped, then exact duplicates removed with ordinal
                        // comparison. E.g. lines "X", "", "X" become one entry if "X" passes, and
                        // the progress total is 1.
                        lstAsin = new List<string>(txtAsin.Lines);
                        lstAsin = lstAsin.Where(s => s.IsAsin()).ToList();
                        lstAsin = lstAsin.Distinct().ToList();

                        // Closes over lstAsin, so the displayed total is the filtered,
                        // de-duplicated count; passing true for _cancel is what enables the stop
                        // button during the fetch.
                        Action<int> del = delegate (int iCount)
                        {
                            ProgressView(true, string.Format("指定したASINの販売価格情報を取得しています。\n{0} / {1}", iCount, lstAsin.Count), lstAsin.Count, iCount, true);
                        };

                        List<AmazonItemOffers> lstitemoffers = await objSP.GetItemOfferFromASIN(lstAsin, sConditionType, del, ctsCommon.Token);
                        if (lstitemoffers.Count > 0)
                        {
                            lstItemOffers.AddRange(lstitemoffers);
                        }
                    }

                    // A fetch that returns normally after a cancel is turned into the same
                    // OperationCanceledException as one that throws; the empty catch absorbs both
                    // so partial results are kept.
                    ctsCommon.Token.ThrowIfCancellationRequested();
                }
                catch (OperationCanceledException)
                { }

                // After a cancel with partial results the user may discard them; answering No
                // throws CancelException. A cancel with no results still reaches Save with an
                // empty list, which warns and throws CancelException itself.
                if (ctsCommon.Token.IsCancellationRequested && lstItemOffers.Count > 0)
                {
                    if (MessageBox.Show(this, "途中まで取得した販売価格情報があります。\n保存しますか？", 
                        Assembly.GetExecutingAssembly().GetName().Name, 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Information) == DialogResult.No)
                    {
                        throw new CancelException();
                    }
                }

                // Save returns a bare file name, or an empty string when nothing was written, so
                // the existence check combines it with the same relative "output" folder Save
                // used.
                string outputFilePath = await Save(lstItemOffers);

                if (!string.IsNullOrWhiteSpace(outputFilePath) && File.Exists(Path.Combine("output", outputFilePath)))
                {
                    if (Directory.Exists("output"))
                    {
                        Process.Start("EXPLORER.EXE", "output");
                    }
                    MessageBox.Show(this, string.Format("販売価格情報を保存しました。\nファイル名：{0}", outputFilePath), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (SellingPartnerException ex)
            {
                if (!string.IsNullOrWhiteSpace(ex.Message))
                {
                    // The exception message is read as an HTTP status code; unparsable text
                    // becomes 0. Only 429, other 400–499 codes and 500–599 codes show a message;
                    // 200, 0 and anything else end silently. 429 is tested before the general 4xx
                    // branch so it gets its own text.
                    int.TryParse(ex.Message, out int iStatus);

                    if (iStatus == 200)
                    {

                    }
                    else if (iStatus == 429)
                    {
                        MessageBox.Show(this, "共有サーバーが混雑しています。\nしばらく時間を置いてから利用してください。(429)",
                            Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (iStatus >= 400 && iStatus < 500)
                    {
                        MessageBox.Show(this, string.Format("エラーが発生しました。\nツールを再起動して利用してください。({0})", ex.Message),
                            Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (iStatus >= 500 && iStatus < 600)
                    {
                        MessageBox.Show(this, string.Format("サーバーがメンテナンス中のため利用できない状態です。\nしばらく時間を置いてから利用してください。({0})", ex.Message),
                            Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (CancelException)
            {
            }

            // Reached after success and after both caught exception types; clearing ctsCommon
            // disables the stop button on later overlays, then the overlay is hidden and the tabs
            // re-enabled.
            ctsCommon = null;
            ProgressView(false);
        }
        #endregion

        #region 関数

        /// <summary>
        /// SPAPIクラス取得
        /// </summary>
        private async Task<clsSellingPartner> GetSpApi()
        {
            // The overlay stays up when this returns; btnPriceStart_Click hides it.
            ProgressView(true, "APIキーをチェックしています。");

            clsSellingPartner objSP;

            // The user's own keys get a single attempt; a failed check or a
            // SellingPartnerException falls through to the final null.
            if (rdoSpClient.Checked)
            {
                objSP = new clsSellingPartner(
                    txtSpClientId.Text.Trim(),
                    txtSpClientSecret.Text.Trim(),
                    txtSpAccessKeyId.Text.Trim(),
                    txtSpSecretAccessKey.Text.Trim(),
                    txtSpRefreshtoken.Text.Trim());

                try
                {
                    // Only the success flag of the returned tuple decides the outcome.
                    var (success, response) = await objSP.Check();

                    if (success)
                    {
                        return objSP;
                    }
                }
                catch (SellingPartnerException)
                {
                }
            }
            else
            {
                // Shared sets are shuffled by sorting on a fresh Guid per element, spreading use
                // across them. They are tried in that order until one checks successfully; e.g.
                // with three sets where the first drawn throws and the second succeeds, two checks
                // run and the third set is never tried.
                var spapi = objLicense.Sv_ApiSpApi.OrderBy(_ => Guid.NewGuid());

                foreach (SPAPI obj in spapi)
                {
                    objSP = new clsSellingPartner(
                        obj.Clientid,
                        obj.Clientsecret,
                        obj.Accesskey,
                        obj.Secretkey,
                        obj.Refreshtoken);

                    try
                    {
                        var (success, response) = await objSP.Check();

                        if (success)
                        {
                            return objSP;
                        }
                    }
                    catch (SellingPartnerException)
                    {
                        continue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 新品/中古品の販売価格情報をCSVに書き出す
        /// </summary>
        private async Task<string> Save(List<AmazonItemOffers> _itemoffers)
        {
            int iSellerMax;
            int iCount;

            List<string[]> lstRows;
            string sFileName = "";

            // The filters below remove offers from the caller's lists in place, so the passed
            // objects are changed.
            ProgressView(true, "販売価格情報をCSVに書き出ししています。");

            foreach (var item in _itemoffers)
            {
                if (chkPrime.Checked)
                {
                    item.Offers.RemoveAll(o => o.IsPrime == false);
                }

                if (chkShipsFromJp.Checked)
                {
                    // The ship-from comparison ignores case by upper-casing both sides.
                    item.Offers.RemoveAll(o => o.ShipsFrom.ToUpper() != "JP".ToUpper());
                }

                if (rdoConditionUsed.Checked)
                {
                    // Used mode first keeps only the four recognised grades, so any other grade
                    // never reaches the CSV; each unchecked box then removes its grade. E.g. with
                    // only Good checked, an item offering like_new, good and an unknown grade
                    // keeps just its good offer.
                    item.Offers.RemoveAll(o => o.SubCondition.ToUpper() != "like_new".ToUpper()
                                            && o.SubCondition.ToUpper() != "very_good".ToUpper()
                                            && o.SubCondition.ToUpper() != "good".ToUpper()
                                            && o.SubCondition.ToUpper() != "acceptable".ToUpper());

                    if (chkSubConditionLikenew.Checked == false)
                    {
                        item.Offers.RemoveAll(o => o.SubCondition.ToUpper() == "like_new".ToUpper());
                    }

                    if (chkSubConditionVerygood.Checked == false)
                    {
                        item.Offers.RemoveAll(o => o.SubCondition.ToUpper() == "very_good".ToUpper());
                    }

                    if (chkSubConditionGood.Checked == false)
                    {
                        item.Offers.RemoveAll(o => o.SubCondition.ToUpper() == "good".ToUpper());
                    }

                    if (chkSubConditionAcceptable.Checked == false)
                    {
                        item.Offers.RemoveAll(o => o.SubCondition.ToUpper() == "acceptable".ToUpper());
                    }
                }
            }

            // Items left with no offers are dropped; if none remain, the warning is shown and
            // CancelException propagates to btnPriceStart_Click, which catches it.
            _itemoffers.RemoveAll(o => o.Offers.Count == 0);
            if (_itemoffers.Count > 0)
            {
                try
                {
                    if (!Directory.Exists("output"))
                    {
                        Directory.CreateDirectory("output");
                    }

                    if (Directory.Exists("output"))
                    {
                        iCount = 0;

                        List<string> lstHeader = new List<string>();
                        List<string> lstSkipped = new List<string>();
                        lstRows = new List<string[]>();
                        ProgressView(true, string.Format("販売価格情報をCSVに書き出ししています。\n{0} / {1}", iCount, _itemoffers.Count));

                        // The widest item fixes the column count: every row gets iSellerMax seller
                        // blocks of 7 columns in Used mode or 6 in New, after ASIN and condition.
                        // E.g. iSellerMax 3 in New mode gives 2 + 3×6 = 20 columns.
                        iSellerMax = _itemoffers.Max(o => o.Offers.Count);

                        lstHeader.AddRange(new string[] { "ASIN", "商品の状態"});

                        #region ■ヘッダー作成

                        for (int i = 1; i <= iSellerMax; i++)
                        {
                            if (rdoConditionUsed.Checked)
                            {
                                lstHeader.AddRange(new string[] { "SellerId" + i,
                                                               "中古品の状態" + i,
                                                               "販売価格" + i,
                                                               "配送料" + i,
                                                               "Amazonポイント" + i,
                                                               "Amazonプライム対象" + i,
                                                               "発送元" + i});
                            }
                            else
                            {
                                lstHeader.AddRange(new string[] { "SellerId" + i,
                                                               "販売価格" + i,
                                                               "配送料" + i,
                                                               "Amazonポイント" + i,
                                                               "Amazonプライム対象" + i,
                                                               "発送元" + i});
                            }
                        }

                        #endregion

                        await Task.Run(() =>
                        {
                            foreach (var item in _itemoffers)
                            {
                                List<string> lstRow = new List<string>();

                                // If building a row throws, that item is left out of the CSV, but
                                // it is still counted in the progress display, and its ASIN is
                                // shown to the user after the file is written.
                                try
                                {
                                    lstRow.Add(item.ASIN);

                                    // Any condition other than "new", ignoring case, is labelled
                                    // as used.
                                    if (item.ItemCondition.ToUpper() == "new".ToUpper())
                                    {
                                        lstRow.Add("新品");
                                    }
                                    else
                                    {
                                        lstRow.Add("中古品");
                                    }

                                    for (int i = 1; i <= iSellerMax; i++)
                                    {
                                        // Items with fewer offers pad the missing blocks with
                                        // empty cells of the same width as a header block, 7 in
                                        // Used mode and 6 otherwise, so every row lines up with
                                        // the header.
                                        if (i <= item.Offers.Count)
                                        {
                                            lstRow.Add(item.Offers[i - 1].SellerId);

                                            if (rdoConditionUsed.Checked)
                                            {
                                                // Grades are shown with the same labels as the grade
                                                // checkboxes; the default branch writes the raw
                                                // value, although the earlier filter leaves only the
                                                // four known grades in Used mode.
                                                switch (item.Offers[i - 1].SubCondition.ToLower())
                                                {
                                                    case "like_new":
                                                        lstRow.Add("ほぼ新品");
                                                        break;

                                                    case "very_good":
                                                        lstRow.Add("非常に良い");
                                                        break;

                                                    case "good":
                                                        lstRow.Add("良い");
                                                        break;

                                                    case "acceptable":
                                                        lstRow.Add("可");
                                                        break;

                                                    default:
                                                        lstRow.Add(item.Offers[i - 1].SubCondition);
                                                        break;
                                                }
                                            }

                                            lstRow.Add(item.Offers[i - 1].ListingPrice.ToString());
                                            lstRow.Add(item.Offers[i - 1].Shipping.ToString());
                                            lstRow.Add(item.Offers[i - 1].PointsNumber.ToString());
                                            // The Prime flag is written as "1" or an empty
                                            // cell rather than true/false.
                                            lstRow.Add(item.Offers[i - 1].IsPrime ? "1" : "");
                                            lstRow.Add(item.Offers[i - 1].ShipsFrom);
                                        }
                                        else
                                        {
                                            lstRow.Add("");
                                            if (rdoConditionUsed.Checked)
                                            {
                                                lstRow.Add("");
                                            }
                                            lstRow.Add("");
                                            lstRow.Add("");
                                            lstRow.Add("");
                                            lstRow.Add("");
                                            lstRow.Add("");
                                        }
                                    }

                                    lstRows.Add(lstRow.ToArray());
                                }
                                catch (Exception)
                                {
                                    lstSkipped.Add(item.ASIN);
                                }

                                // The counter advances for every item, skipped ones included; no
                                // _max is passed, so the bar stays a marquee and only the text
                                // shows the count.
                                ProgressView(true, string.Format("販売価格情報をCSVに書き出ししています。\n{0} / {1}", ++iCount, _itemoffers.Count));
                            }
                        });


                        // The timestamp runs down to milliseconds, so separate runs get separate
                        // files rather than overwriting.
                        sFileName = string.Format("販売価格情報_{0}.csv",
                                                    DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        string sCsv = CsvWriter.WriteToText(lstHeader.ToArray(), lstRows, ',');
                        // The whole CSV is built in memory and written in one call with Shift_JIS
                        // encoding.
                        File.WriteAllText(Path.Combine("output", sFileName), sCsv, Encoding.GetEncoding("shift_jis"));

                        if (lstSkipped.Count > 0)
                        {
                            MessageBox.Show(this, string.Format("次のASINの販売価格情報はCSVに書き出せませんでした。\n{0}", string.Join("\n", lstSkipped)),
                                Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure creating the folder, building rows or writing is reported here
                    // and swallowed; sFileName may already be set at that point, which is why the
                    // caller also checks that the file exists before reporting success.
                    MessageBox.Show(this, string.Format("販売価格情報の保存中にエラーが発生しました。\n{0}", ex.Message),
                        Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, string.Format("販売価格取得条件にマッチするセラーが見つかりませんでした。"),
                    Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new CancelException();
            }

            return sFileName;
        }
        #endregion
    }
}
