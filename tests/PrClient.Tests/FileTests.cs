/*
 * Tests opening, saving and remembering .poc files in the main view. Process builds paths in
 * ExchangeData/Process under Ui.Dir, where the open process's XML documents and DocFiles sit.
 * Title reads a document's processTitle, and Sample copies the shipped demo under a per-test name.
 * The tests check the workspace, the window title, the recent-files menu and recentlyFile.txt.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Obrezo.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Process("") gives the folder itself, which the broken-file test lists.
        /// </summary>
        internal static string Process(string file)
        {
            return Path.Combine(Ui.Dir, "ExchangeData", "Process", file);
        }

        static string Title(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            return doc.SelectSingleNode("/mxGraphModel/root/Process/processTitle").InnerText;
        }

        /// <summary>A copy of the shipped sample process (0.xml with its sub-process 2.xml).</summary>
        public static string Sample(string name)
        {
            var poc = Path.Combine(Ui.Dir, name + ".poc");
            // Overwriting lets a rerun replace the last copy, and the per-test name keeps tests
            // from sharing one file.
            File.Copy(Path.Combine(Ui.Dir, "DemoFiles", "采购申请流程.poc"), poc, true);
            return poc;
        }

        [Fact]
        public void StartMakesTheWorkspaceAndOpensThePocGivenToIt()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                Assert.Equal("未命名流程", Title(Process("0.xml")));
                Assert.True(File.Exists(Process("3.xml")));
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "Roles.txt")));
                Assert.Equal("Obrezo单机版(Pr)", view.Text);
                Assert.Equal("123456789", Ui.Get<Label>(view, "lblQQ").Text);

                var poc = Sample("start");
                view = Ui.Start(poc);
                Assert.Equal("采购申请流程", Title(Process("0.xml")));
                Assert.True(File.Exists(Process("2.xml")));
                // 3.xml from the fresh start is gone, so opening a poc replaces the workspace
                // instead of merging into it.
                Assert.False(File.Exists(Process("3.xml")));
                Assert.Equal("Obrezo单机版(Pr) - [" + poc + "]", view.Text);
                Assert.Equal("1 " + poc, Ui.Get<ToolStripMenuItem>(view, "RecentToolStripMenuItem").DropDownItems[0].Text);
            });
        }

        [Fact]
        public void OpenedPocIsSavedBackWithItsDocumentsAndSaveAsProposesTheTitle()
        {
            Ui.Run(() =>
            {
                var poc = Sample("roundtrip");
                var view = Ui.Start();
                view.OpenNewPOCFile(poc);
                File.WriteAllText(Process("DocFiles/说明.txt"), "文档内容");
                // The path is given relative to Ui.Dir with a leading backslash. The new title and
                // the DocFiles text are what Save must write back into the poc.
                view.SaveProcessTitle("\\ExchangeData\\Process\\0.xml", "已修改的流程");
                Ui.Click(view, "保存ToolStripMenuItem");

                // A fresh Start gives the untitled workspace again, so finding the edits after
                // reopening shows they were stored in the poc.
                view = Ui.Start();
                view.OpenNewPOCFile(poc);
                Assert.Equal("已修改的流程", Title(Process("0.xml")));
                Assert.True(File.Exists(Process("2.xml")));
                Assert.Equal("文档内容", File.ReadAllText(Process("DocFiles/说明.txt")));

                var dialog = Ui.Get<SaveFileDialog>(view, "saveFileDialog");
                var copy = Path.Combine(Ui.Dir, "另存为的流程.poc");
                string proposed = null;
                File.Delete(copy);
                // FileName is read before the answer built by Ui.FileName runs, so proposed holds
                // what the dialog offered, which is expected to be the title.
                Ui.Answer(form => { proposed = dialog.FileName; return Ui.FileName(dialog, copy)(form); });
                Ui.Click(view, "另存为ToolStripMenuItem");
                Assert.Equal("已修改的流程", proposed);
                Assert.True(File.Exists(copy));
                Ui.Until(() => view.Text.Contains(copy));
            });
        }

        [Fact]
        public void ABrokenPocIsRefusedAndTheOpenProcessIsKept()
        {
            Ui.Run(() =>
            {
                var poc = Sample("kept");
                var view = Ui.Start(poc);
                File.WriteAllText(Process("DocFiles/说明.txt"), "文档内容");
                // This snapshots every file under the process folder, keyed by full path, with its
                // text. Comparing the dictionaries later fails on any added, removed or changed
                // file.
                var before = Directory.GetFiles(Process(""), "*", SearchOption.AllDirectories).ToDictionary(f => f, File.ReadAllText);
                var broken = Path.Combine(Ui.Dir, "broken.poc");
                File.WriteAllText(broken, "not a zip");

                // The three answers decline saving first, pick the broken file, and accept the
                // invalid-format message; the two message boxes are what the wait counts.
                Ui.Answer(Ui.Message("是否先保存", DialogResult.No),
                    Ui.FileName(Ui.Get<OpenFileDialog>(view, "openFileDialog"), broken),
                    Ui.Message("您要打开的poc文件格式不合法，请确认文件来源！", DialogResult.OK));
                Ui.Click(view, "打开ToolStripMenuItem");
                Ui.Until(() => Ui.Messages.Count == 2);
                Ui.Pump(300);

                Assert.Equal(before, Directory.GetFiles(Process(""), "*", SearchOption.AllDirectories).ToDictionary(f => f, File.ReadAllText));
                Assert.DoesNotContain(broken, File.ReadAllText(Path.Combine(Ui.Dir, "recentlyFile.txt")));
                Assert.DoesNotContain(broken, view.Text);
            });
        }

        [Fact]
        public void RecentFilesAreListedNewestFirstAndAMissingOneIsDropped()
        {
            Ui.Run(() =>
            {
                string first = Sample("first"), second = Sample("second");
                var view = Ui.Start();
                view.OpenNewPOCFile(first);
                view.OpenNewPOCFile(second);
                var items = Ui.Get<ToolStripMenuItem>(view, "RecentToolStripMenuItem").DropDownItems;
                Assert.Equal(new[] { "1 " + second, "2 " + first }, items.Cast<ToolStripItem>().Select(i => i.Text));

                File.Delete(first);
                Ui.Answer(Ui.Message("文件不存在", DialogResult.OK));
                // items is the menu's live collection, so it is read again after the click and
                // must then hold only the second file.
                items[1].PerformClick();
                Assert.Equal(new[] { "1 " + second }, items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.DoesNotContain(first, File.ReadAllText(Path.Combine(Ui.Dir, "recentlyFile.txt")));
            });
        }
    }
}
