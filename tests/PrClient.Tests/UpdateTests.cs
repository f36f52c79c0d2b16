/*
 * Orders the update tests ahead of all other collections. The tests check the client's update path
 * against an external server process started with mono on port 8733. They cover the menu check's
 * prompt and status text for a higher, equal and absent server, the file download, and the version
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Obrezo.Tests.UpdateTestsFirst", "PrClient.Tests")]

namespace Obrezo.Tests
{
    /// <summary>
    /// Under Mono the first use of System.Web's HttpUtility (export, Word report) replaces the configuration
    /// system, after which WCF finds no client endpoints in App.config; so the update tests run first.
    /// </summary>
    public class UpdateTestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            // OrderBy is stable, so the other collections keep their relative order after the
            // update tests.
            return collections.OrderBy(c => c.DisplayName.Contains("UpdateTests") ? 0 : 1);
        }
    }

    public class UpdateTests
    {
        /// <summary>Runs the update server stand-in on the port App.config names, serving the given file.</summary>
        static Process Serve(string file)
        {
            var server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.Dir, "UpdateServer.exe") + "\" 8733 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Reading one line blocks until the server writes its first output, so the client does
            // not call before the server has started.
            server.StandardOutput.ReadLine();
            return server;
        }

        static string Status(ProcessView view)
        {
            return Ui.Get<ToolStripStatusLabel>(view, "statusMessage").Text;
        }

        [Fact]
        public void CheckFromTheMenuAsksOnlyForAHigherVersionAndSaysWhenNoServerAnswers()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                using (var server = Serve(Path.Combine(Ui.Dir, "PrClient.Tests.dll")))
                {
                    // Killing the server in finally frees the port for the next server even when
                    // an assert fails.
                    try
                    {
                        // Serving the test assembly makes the check find a higher version. Its one
                        // prompt is answered No, and the status shows the cancellation.
                        Ui.Answer(Ui.Message("有新版本，是否更新？", DialogResult.No));
                        Ui.Click(view, "版本更新ToolStripMenuItem");
                        Assert.Equal("您的更新申请已经取消！", Status(view));
                        Assert.Single(Ui.Messages);
                    }
                    finally { server.Kill(); }
                }
                using (var server = Serve(Path.Combine(Ui.Dir, "PrClient.exe")))
                {
                    try
                    {
                        // Serving the client's own executable gives an equal version, so no prompt
                        // opens and no Answer is needed.
                        Ui.Click(view, "版本更新ToolStripMenuItem");
                        Assert.Equal("您的Obrezo单机版(Pr)的版本是最新的！", Status(view));

                        var downloaded = Path.Combine(Ui.Dir, "downloaded.exe");
                        view.DownloadFile("http://127.0.0.1:8733/update.exe", downloaded, null);
                        Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Dir, "PrClient.exe")), File.ReadAllBytes(downloaded));
                    }
                    finally { server.Kill(); }
                }
                // With both servers killed, nothing listens on the port, and the status reports
                // that the server cannot be reached.
                Ui.Click(view, "版本更新ToolStripMenuItem");
                Assert.Equal("暂时无法链接更新服务器！", Status(view));
            });
        }

        [Fact]
        public void IsUpdateComparesVersionsPartByPart()
        {
            Ui.Run(() =>
            {
                var view = new ProcessView(null);
                Assert.True(view.IsUpdate("1.0.0.0", "1.0.0.1"));
                Assert.True(view.IsUpdate("1.9.9.9", "2.0.0.0"));
                Assert.False(view.IsUpdate("1.2.0.0", "1.1.9.9"));
                Assert.False(view.IsUpdate("1.0.0.0", "1.0.0.0"));
            });
        }
    }
}
