/*
 * Main passes the product name and game executable to App.Run, with MainWindow and SDK as type
 * arguments; SDK then supplies the project name, launch arguments and version URL.
 */
using LauncherCore;

namespace Launcher {
    class SDK : ISDK {
        internal const string Product = "绝世武林";
        internal const string Company = "";
        internal const string Version = "2.3.0.1";
        internal const string GameExe = "JueShiWuLin.exe";

        [System.STAThread]
        static void Main() {
            App.Run<MainWindow, SDK>(Product, GameExe);
        }

        // 配置项目名称
        public string Name => "Solretec";

        // 事件回调
        public void OnStateEvent(STATE state, object extra) {}

        // 启动参数
        public string GetLaunchArgs() {
            var args = System.Environment.GetCommandLineArgs();
            // Drops element 0, the launcher's own path, and joins the rest with spaces; with no
            // extra arguments the count is 0 and the result is empty.
            return string.Join(" ", args, 1, args.Length - 1);
        }

        public string GetVersionURL() {
            return "http://update.example/stjswl/api/getjsconf";
        }
    }
}
