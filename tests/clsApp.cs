/*
 * Runs frmApp on one shared background UI thread so xunit tests can drive it like a user. The
 * static initializer starts clsStubServer and a thread that creates a control and pumps messages
 * forever. Each instance then moves the current directory to a fresh temp folder and opens a form
 * there. Tests click buttons, answer message boxes, wait for idle and read the output files and
 * Log. Dispose closes the form and waits for it to be disposed. Tests run one at a time because
 * the current directory and UI thread are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using amazonproduct;
using common;
using stubserver;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// ライセンス認証の後の Program.Main のように frmApp を画面のスレッドで動かし、テストから操作する
    /// </summary>
    class clsApp : IDisposable
    {
        /// <summary>
        /// 画面のスレッドのコントロール。Mono の同期コンテキストは最初にコントロールを作ったスレッドに結び付くので、
        /// すべての画面をこのスレッドで開く。画面を閉じるたびの Application.Exit でも止まらないよう、
        /// Application.Run ではなく DoEvents でメッセージを回し続ける。
        /// </summary>
        static readonly Control objUi = new Func<Control>(() =>
        {
            // Runs once, the first time clsApp is touched, so the server is up before any form
            // opens.
            clsStubServer.Start();

            Control objControl = null;
            // Holds the initializer until objControl is assigned and has its handle; without this,
            // later Invoke calls could see null or a control with no handle.
            using (ManualResetEventSlim objReady = new ManualResetEventSlim())
            {
                Thread objThread = new Thread(() =>
                {
                    objControl = new Control();
                    // Creating the handle here ties the control to this thread, so Invoke on it
                    // always runs code on this thread.
                    objControl.CreateControl();
                    objReady.Set();
                    while (true)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                });
                // Background, so the endless pump loop does not keep the test process alive.
                objThread.IsBackground = true;
                // WinForms controls need a single-threaded apartment.
                objThread.SetApartmentState(ApartmentState.STA);
                objThread.Start();
                objReady.Wait();
            }
            return objControl;
        })();

        /// <summary>
        /// スタンドインが受けた要求（objUi に触れて、スタンドインと画面のスレッドを起こしてから）
        /// </summary>
        public static List<string> Log => objUi == null ? null : clsStubServer.lstLog;

        /// <summary>
        /// 画面が閉じたこと
        /// </summary>
        public readonly ManualResetEventSlim objClosed = new ManualResetEventSlim();
        frmApp objForm;

        /// <summary>
        /// 新しい作業フォルダ（output の置き場所）で画面を開き、表示されるまで待つ
        /// </summary>
        public clsApp(clsLicense _license)
        {
            // A Guid formatted with "N" gives a unique folder per instance, so the relative
            // "output" path in OutputFiles never sees files from an earlier test.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "amazonproduct-" + Guid.NewGuid().ToString("N"))).FullName;

            using (ManualResetEventSlim objShown = new ManualResetEventSlim())
            {
                // Invoke returns once the form is shown, but Shown is raised later from the
                // message loop, hence the separate wait on objShown.
                objUi.Invoke(new Action(() =>
                {
                    objForm = new frmApp(_license);
                    objForm.Shown += (s, e) => objShown.Set();
                    // Closing a shown modeless form disposes it, so Disposed marks the end of
                    // closing.
                    objForm.Disposed += (s, e) => objClosed.Set();
                    objForm.Show();
                }));
                Assert.True(objShown.Wait(30000));
            }
        }

        /// <summary>
        /// 画面のスレッドで実行する
        /// </summary>
        public T Ui<T>(Func<T> _func) => (T)objForm.Invoke(_func);

        /// <summary>
        /// 名前のコントロール（画面のスレッドで呼ぶ）
        /// </summary>
        public T Get<T>(string _name) where T : Control => (T)objForm.Controls.Find(_name, true)[0];

        /// <summary>
        /// ボタンを押す（ハンドラーの終わりは待たない）
        /// </summary>
        public void Click(string _name) => objForm.BeginInvoke(new Action(() => Get<Button>(_name).PerformClick()));

        /// <summary>
        /// 次のメッセージボックスを待って答え、その本文を返す（Mono の MessageBox は本文を msgbox_text に持つ）
        /// </summary>
        public string Answer(DialogResult _result)
        {
            string sText = null;
            Wait(() =>
            {
                Form objBox = MessageBoxForm();
                if (objBox != null)
                {
                    // Reads a private field by reflection; if the field is missing, GetValue is
                    // called on null and throws. Setting DialogResult closes the modal box.
                    sText = (string)objBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objBox);
                    objBox.DialogResult = _result;
                }
                return objBox != null;
            });
            return sText;
        }

        /// <summary>
        /// 処理中表示が消え、メッセージボックスも出ていない状態を待つ
        /// </summary>
        public void WaitIdle() => Wait(() => !Get<Panel>("pnlProgress").Visible && Get<TabControl>("tabControl").Enabled && MessageBoxForm() == null);

        /// <summary>
        /// output のファイル
        /// </summary>
        public static string[] OutputFiles() => Directory.Exists("output") ? Directory.GetFiles("output") : new string[0];

        /// <summary>
        /// Matched by type name because the message box class is not public.
        /// </summary>
        static Form MessageBoxForm() => Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");

        void Wait(Func<bool> _done)
        {
            // The predicate runs on the UI thread. Polling stops after 600 tries 50 ms apart,
            // about 30 seconds.
            for (int i = 0; !Ui(_done); i++)
            {
                Assert.True(i < 600, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 閉じるボタン（終わりは待たない）
        /// </summary>
        public void Close() => objForm.BeginInvoke(new Action(objForm.Close));

        /// <summary>
        /// 画面を閉じ、閉じ終わるのを待つ
        /// </summary>
        public void Dispose()
        {
            // Close only posts the request, so completion is awaited through objClosed.
            Close();
            Assert.True(objClosed.Wait(30000));
        }
    }
}
