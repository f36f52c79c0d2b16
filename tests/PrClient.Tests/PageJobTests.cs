/*
 * Drives the page-facing methods of ProcessView directly, each test on the UI thread through
 * Ui.Run after Ui.Start has reset the workspace. The tests seed small process files in the folder
 * FileTests.Process points to and call export and import, renumbering and deletion, or the role
 * and edit-mark methods. They then check the resulting file names, which labels moved with the
 * content, or the state files beside the executable.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obrezo.Tests
{
    /// <summary>The program's side of the jobs that the page starts.</summary>
    public class PageJobTests
    {
        /// <summary>
        /// Each file's label holds its original name, so after renames the asserts can tell whose
        /// content ended up under which name; childCount is seeded as 1.
        /// </summary>
        static void Write(params string[] files)
        {
            foreach (var file in files)
                File.WriteAllText(FileTests.Process(file), "<mxGraphModel><root><Task id=\"2\" IndexNo=\"1\" childCount=\"1\" label=\"" + file + "\"/></root></mxGraphModel>");
        }

        /// <summary>
        /// Ordinal order gives fixed expected arrays: '.' sorts before digits and digits before
        /// 'x', so "10.xml" precedes "3.1.xml" and "2.1.xml" precedes "2.xml".
        /// </summary>
        static string[] Files()
        {
            return Directory.GetFiles(FileTests.Process(""), "*.xml").Select(Path.GetFileName).OrderBy(f => f, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void ProcessIsExportedAloneAndImportedAsASubProcessOrAsTheWholeProcess()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                Write("2.xml", "2.1.xml");
                var dialog = Ui.Get<SaveFileDialog>(view, "saveFileDialogExport");
                // ExportProcess lowercases the chosen path (harmless on Windows), so the test exports to a lowercase folder.
                var poc = Path.Combine(Path.GetTempPath(), "当前流程.poc");
                File.Delete(poc);
                // The answer is installed before the export because the save dialog is modal; the
                // Ui timer fills in the path while ExportProcess waits.
                Ui.Answer(Ui.FileName(dialog, poc));
                view.ExportProcess("2.xml", "子流程", false);

                view.ImportProcess(FileTests.Sample("import"), "5.xml", false, false);
                Assert.Equal(new[] { "0.xml", "2.1.xml", "2.xml", "3.xml", "5.2.xml", "5.xml" }, Files());
                Assert.Contains("采购申请流程", File.ReadAllText(FileTests.Process("5.xml")));

                // Importing the exported package as the whole process leaves only 0.xml, holding
                // the exported 2.xml content with its child count reset to 0.
                view.ImportProcess(poc, "0.xml", false, false);
                Assert.Equal(new[] { "0.xml" }, Files());
                Assert.Contains("label=\"2.xml\"", File.ReadAllText(FileTests.Process("0.xml")));
                Assert.Contains("childCount=\"0\"", File.ReadAllText(FileTests.Process("0.xml")));
            });
        }

        [Fact]
        public void SubProcessFilesFollowRenumberingAndDeletionByTheirDottedPrefix()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                Write("1.xml", "1.1.xml", "2.xml", "10.xml", "3.1.xml", "3.2.xml");
                // Swapping 1. and 2. at the top level: 2.xml and 2.1.xml get what 1.xml and
                // 1.1.xml held, and 1.xml gets what 2.xml held. 10.xml stays because only the
                // dotted prefix "1." matches.
                view.AfterAutoSerialNum("1.,2.", "2.,1.", "0.xml");
                Assert.Contains("label=\"1.xml\"", File.ReadAllText(FileTests.Process("2.xml")));
                Assert.Contains("label=\"1.1.xml\"", File.ReadAllText(FileTests.Process("2.1.xml")));
                Assert.Contains("label=\"2.xml\"", File.ReadAllText(FileTests.Process("1.xml")));
                Assert.Contains("label=\"10.xml\"", File.ReadAllText(FileTests.Process("10.xml")));

                // With 3.xml as the parent, the same lists swap 3.1.xml and 3.2.xml.
                view.AfterAutoSerialNum("1.,2.", "2.,1.", "3.xml");
                Assert.Contains("label=\"3.1.xml\"", File.ReadAllText(FileTests.Process("3.2.xml")));
                Assert.Contains("label=\"3.2.xml\"", File.ReadAllText(FileTests.Process("3.1.xml")));

                view.AfterChangeCellIndex("2.", "7.");
                // Deleting by "1." removes 1.xml but not 10.xml; the renumbering just before moved
                // 2.xml and 2.1.xml to 7.xml and 7.1.xml.
                view.DeleteXmlFilesBySearchStr("1.");
                Assert.Equal(new[] { "0.xml", "10.xml", "3.1.xml", "3.2.xml", "3.xml", "7.1.xml", "7.xml" }, Files());
            });
        }

        [Fact]
        public void RolesAreKeptInTheRolesFileAndAnEditMarksTheCurrentFile()
        {
            Ui.Run(() =>
            {
                var poc = FileTests.Sample("edited");
                var view = Ui.Start(poc);
                File.WriteAllText(Path.Combine(Ui.Dir, "Roles.txt"), "");
                view.SaveRolesFilePath("经理");
                view.SaveRolesFilePath("专员");
                view.RemoveRolesFromFile("经理");
                Assert.Equal("专员", File.ReadAllText(Path.Combine(Ui.Dir, "Roles.txt")));

                var xml = File.ReadAllText(FileTests.Process("0.xml"));
                // Unchanged XML leaves currentFile.txt as the bare path. Changed XML appends " *"
                // there and to the window title, and SetCurrentPocFileSaved removes it again.
                view.ChkProcessEdited(xml, "\\ExchangeData\\Process\\0.xml");
                Assert.Equal(poc, File.ReadAllText(Path.Combine(Ui.Dir, "currentFile.txt")));
                view.ChkProcessEdited(xml.Replace("采购申请流程", "新的流程"), "\\ExchangeData\\Process\\0.xml");
                Assert.Equal(poc + " *", File.ReadAllText(Path.Combine(Ui.Dir, "currentFile.txt")));
                Assert.EndsWith(" *]", view.Text);
                view.SetCurrentPocFileSaved();
                Assert.Equal(poc, File.ReadAllText(Path.Combine(Ui.Dir, "currentFile.txt")));
            });
        }
    }
}
