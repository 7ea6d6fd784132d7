/*
 * Runs a WPF launcher window that fetches a remote version line, downloads and unpacks an update
 * zip when the local version differs, and then starts the game. App.Run builds the window and SDK,
 * and on load starts Updater.Run, whose state callback passes each step to the SDK and updates the
 * label, progress bar and window. Updater reports CHECK, then any UPDATE percentages, then START,
 * or ERROR if an exception is thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LauncherCore {
    public interface ISDK {
        string Name { get; }
        void OnStateEvent(STATE state, object extra);
        string GetLaunchArgs();
        string GetVersionURL();
    }

    // 状态: 检查, 更新(百分比), 启动(exe), 错误(消息)
    public enum STATE { CHECK, UPDATE, START, ERROR }

    public static class App {
        /// <summary>
        /// W must contain elements named uiCloseBtn, uiStateText and uiProgress, each cast to the
        /// control type used here.
        /// </summary>
        public static void Run<W, T>(string product, string gameExe) where W : Window, new() where T : ISDK, new() {
            var app = new Application();
            var sdk = new T();
            var win = new W { Title = product };
            ((Button)win.FindName("uiCloseBtn")).Click += (s, e) => win.Close();
            var text = (Label)win.FindName("uiStateText");
            var progress = (UIElement)win.FindName("uiProgress");
            win.Loaded += (s, e) => _ = Updater.Run(sdk, gameExe, (state, extra) => {
                sdk.OnStateEvent(state, extra);
                text.Content = state + " " + extra;
                // Scales the bar horizontally by the percentage, so 45 gives a scale of 0.45.
                if (state == STATE.UPDATE) progress.RenderTransform = new ScaleTransform((int)extra / 100.0, 1);
                if (state == STATE.START) win.Close();
            });
            app.Run(win);
        }
    }

    // 检查版本, 下载更新, 启动游戏
    public static class Updater {
        public static async Task Run(ISDK sdk, string gameExe, Action<STATE, object> state) {
            try {
                state(STATE.CHECK, null);
                var web = new WebClient();
                var line = (await web.DownloadStringTaskAsync(sdk.GetVersionURL())).Trim().Split(' ');
                var ver = sdk.Name + ".ver";
                // The reply is split on spaces, so "2.0 update.zip" gives version 2.0 and zip URL
                // update.zip; an update runs when the .ver file is missing or holds a different
                // version.
                if (!File.Exists(ver) || File.ReadAllText(ver) != line[0]) {
                    web.DownloadProgressChanged += (s, e) => state(STATE.UPDATE, e.ProgressPercentage);
                    var zip = Path.GetTempFileName();
                    await web.DownloadFileTaskAsync(line[1], zip);
                    ZipFile.ExtractToDirectory(zip, ".", true);
                    // The version is stored only after extraction succeeds, so a failed download
                    // is tried again on the next launch.
                    File.WriteAllText(ver, line[0]);
                }
                Process.Start(gameExe, sdk.GetLaunchArgs());
                state(STATE.START, gameExe);
            } catch (Exception e) {
                state(STATE.ERROR, e.Message);
            }
        }
    }
}
