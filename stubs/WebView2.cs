// Stand-in for the Microsoft.Web.WebView2 package, whose Edge runtime runs on Windows only:
// only the members that FennoVo.cs calls; the control shows the loaded page's text.
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string browserArguments) { }
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options)
        {
            Directory.CreateDirectory(userDataFolder);
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2
    {
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
    }

    public class CoreWebView2Settings
    {
        public bool AreDevToolsEnabled { get; set; } = true;
        public bool IsStatusBarEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool IsZoomControlEnabled { get; set; } = true;
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        private Uri source;

        public WebView2() { ForeColor = Color.White; }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Uri Source
        {
            get { return source; }
            // Shows the file's text and throws if it can't be read; the real control navigates to
            // the address instead.
            set { Text = File.ReadAllText(value.LocalPath); source = value; }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            // Ignores the environment; no browser starts.
            CoreWebView2 = new CoreWebView2();
            return Task.FromResult(0);
        }
    }
}
