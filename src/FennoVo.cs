/*
 * Shows a local web page in a maximized window through an embedded WebView2 browser. Main places a
 * www and a userdata folder beside the executable and hands both to MainForm, whose Load handler
 * builds a WebView2 environment profiled in userdata, turns off browser tools and opens
 * www/index.html. Startup failures go to erro.txt.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

namespace FennoVo
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // BaseDirectory is the executable's folder, not the working directory.
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                string www = Path.Combine(baseDir, "www");
                string dataDir = Path.Combine(baseDir, "userdata");
                Application.Run(new MainForm(www, dataDir));
            }
            catch (Exception ex)
            {
                // Overwrites any earlier erro.txt, and the empty catch stops a failed write from
                // crashing the process.
                try { File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erro.txt"), ex.ToString()); } catch { }
            }
        }
    }

    internal class MainForm : Form
    {
        private WebView2 wv;
        private string www, dataDir;

        public MainForm(string www, string dataDir)
        {
            this.www = www;
            this.dataDir = dataDir;
            Text = "RentaBex TV";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            BackColor = Color.Black;
            MinimumSize = new Size(960, 540);
            wv = new WebView2();
            wv.Dock = DockStyle.Fill;
            Controls.Add(wv);
            Load += async (s, e) =>
            {
                try
                {
                    string args = "--autoplay-policy=no-user-gesture-required --disable-features=msWebOOUI,msPdfOOUI,Translate";
                    var options = new CoreWebView2EnvironmentOptions(args);
                    // A null browser folder picks the installed WebView2 runtime, and cookies and
                    // storage live in dataDir.
                    var env = await CoreWebView2Environment.CreateAsync(null, this.dataDir, options);
                    // CoreWebView2 stays null until this completes, so the settings must follow
                    // it.
                    await wv.EnsureCoreWebView2Async(env);
                    wv.CoreWebView2.Settings.AreDevToolsEnabled = false;
                    wv.CoreWebView2.Settings.IsStatusBarEnabled = false;
                    wv.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                    wv.CoreWebView2.Settings.IsZoomControlEnabled = false;
                    // Setting Source earlier would start the control with a default environment;
                    // Uri turns the absolute path into a file address.
                    wv.Source = new Uri(Path.Combine(this.www, "index.html"));
                }
                catch (Exception ex)
                {
                    try { File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erro.txt"), ex.ToString()); } catch {}
                }
            };
        }
    }
}
