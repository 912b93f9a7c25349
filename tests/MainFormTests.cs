/*
 * Shows MainForm over the www folder beside the test binaries and a fresh temp data path, then
 * checks either a locked-down start or, with startup forced to fail, the error log.
 */
using System;
using System.IO;
using Microsoft.Web.WebView2.WinForms;
using Xunit;

namespace FennoVo
{
    public class MainFormTests
    {
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own unused path.
        /// </summary>
        string dataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        WebView2 Show()
        {
            var form = new MainForm(Path.Combine(baseDir, "www"), dataDir);
            form.Show();
            return (WebView2)form.Controls[0];
        }

        [Fact]
        public void StartShowsPageLockedDown()
        {
            var wv = Show();
            Assert.Equal(Path.Combine(baseDir, "www", "index.html"), wv.Source.LocalPath);
            var settings = wv.CoreWebView2.Settings;
            Assert.False(settings.AreDevToolsEnabled || settings.IsStatusBarEnabled || settings.AreDefaultContextMenusEnabled || settings.IsZoomControlEnabled);
            Assert.True(Directory.Exists(dataDir));
        }

        [Fact]
        public void FailureAtStartLandsInErroTxt()
        {
            string erro = Path.Combine(baseDir, "erro.txt");
            File.Delete(erro);
            // A file at the data path makes creating that directory throw, so startup fails.
            File.WriteAllText(dataDir, "");
            Assert.Null(Show().Source);
            Assert.Contains(dataDir, File.ReadAllText(erro));
        }
    }
}
