/*
 * Checks the Word report built from small process files, once through the view's export and once
 * through WordExport.CreateWordDocument directly. Ui answers the export's save dialog and its
 * closing message. WriteProcess seeds a main process and two sub-processes. The tests then open
 * the saved document with the Open XML SDK and check its paragraphs, picture, release-date
 * bookmark, report name and file path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace Obrezo.Tests
{
    public class WordTests
    {
        /// <summary>
        /// A fill colour, one rectangle and a fill-stroke command, sent URL-encoded as the picture
        /// of the process.
        /// </summary>
        const string Drawing = "<output><fillcolor color=\"#C3D9FF\"/><rect x=\"10\" y=\"10\" w=\"100\" h=\"50\"/><fillstroke/></output>";

        static string Task(string id, string indexNo, string type, string label, string extra = "")
        {
            // Extra attributes go in verbatim; each Task gets an mxCell vertex under cell 1.
            return "<Task id=\"" + id + "\" IndexNo=\"" + indexNo + "\" taskTypeNum=\"" + type + "\" label=\"" + label + "\" " + extra +
                "><mxCell vertex=\"1\" parent=\"1\"><mxGeometry as=\"geometry\"/></mxCell></Task>";
        }

        /// <summary>Writes 0.xml (title 报告流程, activities out of IndexNo order, a role) and sub-processes 2.xml and 2.1.xml.</summary>
        static void WriteProcess()
        {
            // The role Task 5 hangs under activity 3 (审批). The empty 时间限制 attribute lets the test
            // check that empty fields are left out.
            File.WriteAllText(FileTests.Process("0.xml"), "<mxGraphModel><root><Process id=\"0\"><processTitle>报告流程</processTitle><mxCell/></Process><mxCell id=\"1\" parent=\"0\"/>" +
                Task("3", "2", "0", "审批", "remark=\"经理审批\" 业务规则=\"金额超过一万需总监会签\" 时间限制=\"\"") +
                Task("2", "1", "0", "申请") +
                Task("4", "3", "9", "结束", "remark=\"流程结束\"") +
                "<Task id=\"5\" sysType=\"1\" label=\"部门经理\"><mxCell vertex=\"1\" parent=\"3\"><mxGeometry as=\"geometry\"/></mxCell></Task></root></mxGraphModel>");
            File.WriteAllText(FileTests.Process("2.xml"), "<mxGraphModel><root><mxCell id=\"0\"/><mxCell id=\"1\" parent=\"0\"/>" + Task("2", "1", "0", "预算复核") + "</root></mxGraphModel>");
            File.WriteAllText(FileTests.Process("2.1.xml"), "<mxGraphModel><root><mxCell id=\"0\"/><mxCell id=\"1\" parent=\"0\"/></root></mxGraphModel>");
        }

        [Fact]
        public void ReportIsSavedThroughItsDialogWithTheProcessActivitiesAndPicture()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                WriteProcess();
                var dialog = Ui.Get<SaveFileDialog>(view, "saveWordFile");
                var target = Path.Combine(Ui.Dir, "报告.doc");
                File.Delete(target);
                string proposed = null;
                // Mono's WebBrowser has no document, so closing the page's panel after the copy reports an error here.
                Ui.Answer(form => { proposed = dialog.FileName; return Ui.FileName(dialog, target)(form); }, Ui.Message("", DialogResult.OK));
                view.ExportWordDocument("0.xml", HttpUtility.UrlEncode(Drawing), "300", "200");
                Assert.Equal("报告流程", proposed);

                using (var doc = WordprocessingDocument.Open(target, false))
                {
                    var body = doc.MainDocumentPart.Document.Body;
                    var paragraphs = body.Descendants<W.Paragraph>().Select(p => p.InnerText).ToList();
                    var text = string.Join("\n", paragraphs);
                    Assert.Contains("报告流程", paragraphs);
                    Assert.Contains("1. 流程概要", paragraphs);
                    // Headings follow IndexNo, not document order: 申请 with IndexNo 1 comes first,
                    // though 审批 is written first.
                    Assert.Equal(new[] { "2.2.1 申请", "2.2.2 审批", "2.2.3 结束" }, paragraphs.Where(p => p.StartsWith("2.2.")));
                    Assert.Contains("部门经理", paragraphs);
                    Assert.Contains("金额超过一万需总监会签", paragraphs);
                    Assert.Contains("业务规则：", text);
                    Assert.DoesNotContain("时间限制：", text);
                    Assert.Single(body.Descendants<W.Drawing>());
                    var release = body.Descendants<W.BookmarkStart>().Single(b => b.Name == "ReleaseDate");
                    // The element right after the ReleaseDate bookmark holds today's date.
                    Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), release.NextSibling().InnerText);
                }
            });
        }

        static long[] PictureSize(string wordFile)
        {
            using (var doc = WordprocessingDocument.Open(wordFile, false))
            {
                var extent = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().Single();
                // Extents are in EMU, and 12700 EMU make one point, so the result is width and
                // height in points.
                return new[] { extent.Cx.Value / 12700, extent.Cy.Value / 12700 };
            }
        }

        static string Picture(int width, int height)
        {
            var file = Path.Combine(Ui.Dir, "TempFiles", width + "x" + height + ".png");
            using (var image = new Bitmap(width, height)) image.Save(file);
            return file;
        }

        [Fact]
        public void ReportNamesMainAndSubProcessesAndFitsThePictureIntoThePage()
        {
            Ui.Run(() =>
            {
                Ui.Start();
                WriteProcess();
                string name;
                // The name comes from the main process title. The 936×600 picture is halved to
                // 468×300 to fit the width.
                var file = WordExport.CreateWordDocument("0.xml", Picture(936, 600), out name);
                Assert.Equal("报告流程", name);
                Assert.Equal(Path.Combine(Ui.Dir, "ExchangeData", "报告流程.doc"), Path.GetFullPath(file));
                Assert.Equal(new long[] { 468, 300 }, PictureSize(file));

                // A sub-process is named after the parent's activity whose IndexNo is its last
                // number. 2.xml takes 审批 (IndexNo 2 in 0.xml), and 2.1.xml takes 预算复核 (IndexNo 1
                // in 2.xml). The 600×1200 picture is scaled by 728/1200 to 364×728, and 200×100
                // fits unscaled.
                file = WordExport.CreateWordDocument("2.xml", Picture(600, 1200), out name);
                Assert.Equal("审批", name);
                Assert.Equal(new long[] { 364, 728 }, PictureSize(file));

                file = WordExport.CreateWordDocument("2.1.xml", Picture(200, 100), out name);
                Assert.Equal("预算复核", name);
                Assert.Equal(new long[] { 200, 100 }, PictureSize(file));

                // A title holding a path separator still names one file in ExchangeData.
                File.WriteAllText(FileTests.Process("0.xml"), File.ReadAllText(FileTests.Process("0.xml")).Replace("报告流程", "报告\\流程"));
                file = WordExport.CreateWordDocument("0.xml", Picture(200, 100), out name);
                // The backslash in the title becomes an underscore in both the name and the file.
                Assert.Equal("报告_流程", name);
                Assert.Equal(Path.Combine(Ui.Dir, "ExchangeData", "报告_流程.doc"), Path.GetFullPath(file));
            });
        }
    }
}
