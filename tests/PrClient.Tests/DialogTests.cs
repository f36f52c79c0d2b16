/*
 * Checks the guide, options, about and demo-centre dialogs of the main view. Each test runs its
 * steps inside Ui.Run and starts the view with Ui.Start. A dialog's handler is passed to Ui.Answer
 * before the click or call that opens it. Results are read back from the form's controls or from
 * files under Ui.Dir, and the guide and options tests share one PrConfig.xml through PromptAgain.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Obrezo.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Reads the text of /root/ObrezoConfig/PromptAgain from PrConfig.xml. Setting it rewrites
        /// the whole file as a document holding only that element, so any other setting stored
        /// there is lost after a set.
        /// </summary>
        static string PromptAgain
        {
            get
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(Ui.Dir, "PrConfig.xml"));
                return doc.SelectSingleNode("/root/ObrezoConfig/PromptAgain").InnerText;
            }
            set
            {
                File.WriteAllText(Path.Combine(Ui.Dir, "PrConfig.xml"), "<root><ObrezoConfig><PromptAgain>" + value + "</PromptAgain></ObrezoConfig></root>");
            }
        }

        [Fact]
        public void GuideOpenedAtLoadCanBeTurnedOffAndFromTheMenuOffersNoChoice()
        {
            Ui.Run(() =>
            {
                PromptAgain = "true";
                var view = Ui.Start();
                // This is nullable so that a guide that never opens leaves null, and xUnit's
                // Assert.False fails on null as well as on true.
                bool? choiceFromMenu = null;
                Ui.Answer(Ui.Dialog<ProcessGuideForm>(guide =>
                {
                    choiceFromMenu = Ui.Get<CheckBox>(guide, "chkNoPrompt").Visible;
                    guide.Close();
                }));
                Ui.Click(view, "提示向导ToolStripMenuItem");
                Assert.False(choiceFromMenu);
                Assert.Equal("true", PromptAgain);

                Ui.Answer(Ui.Dialog<ProcessGuideForm>(guide =>
                {
                    Ui.Get<CheckBox>(guide, "chkNoPrompt").Checked = true;
                    Ui.Get<Button>(guide, "btnOk").PerformClick();
                }));
                // GuidePrompt is the other way the guide opens: with the box ticked and OK
                // pressed, the stored value is expected to turn to false.
                view.GuidePrompt();
                Assert.Equal("false", PromptAgain);

                // This handler throws if a guide form appears, so any further guide after the
                // setting became false fails the test.
                Ui.Answer(Ui.Dialog<ProcessGuideForm>(guide => { throw new Xunit.Sdk.XunitException("guide shown again"); }));
                view.GuidePrompt();
                Ui.Pump(400);
            });
        }

        [Fact]
        public void OptionsFormSavesPromptAgain()
        {
            Ui.Run(() =>
            {
                // Starting from false means the check box must mirror the stored value, and
                // ticking it must change what Save writes.
                PromptAgain = "false";
                var view = Ui.Start();
                Ui.Click(view, "选项ToolStripMenuItem");
                var options = Application.OpenForms.OfType<OptionsForm>().Single();
                Assert.False(Ui.Get<CheckBox>(options, "chkPromptAgain").Checked);
                Ui.Get<CheckBox>(options, "chkPromptAgain").Checked = true;
                Ui.Get<Button>(options, "btnSave").PerformClick();
                Assert.Equal("true", PromptAgain);
                Assert.Empty(Application.OpenForms.OfType<OptionsForm>());

                bool refreshed = false;
                // An OptionsForm built directly takes a callback, and pressing Save must invoke
                // it, which the flag records.
                var form = new OptionsForm(() => refreshed = true);
                form.Show();
                Ui.Get<Button>(form, "btnSave").PerformClick();
                Assert.True(refreshed);
            });
        }

        [Fact]
        public void AboutShowsTheProductAndItsVersion()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                Ui.Click(view, "关于ToolStripMenuItem1");
                var about = Application.OpenForms.OfType<AboutUs>().Single();
                Assert.Equal("Obrezo单机版(Pr)", Ui.Get<Label>(about, "lblProduct").Text);
                Assert.Equal("版本：1.0.0.0", Ui.Get<Label>(about, "lblVersion").Text);
                Ui.Get<Button>(about, "btnOk").PerformClick();
                Assert.Empty(Application.OpenForms.OfType<AboutUs>());
            });
        }

        [Fact]
        public void DemoCenterOpensTheSampleInTheMainWindow()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                Ui.Answer(Ui.Dialog<DemoFilesView>(demo => Ui.Get<Button>(demo, "btnOpen").PerformClick()));
                Ui.Click(view, "示例中心ToolStripMenuItem");
                var doc = new XmlDocument();
                // Opening the demo replaces the workspace's 0.xml, so its processTitle names the
                // sample, and currentFile.txt stores the sample's path.
                doc.Load(FileTests.Process("0.xml"));
                Assert.Equal("采购申请流程", doc.SelectSingleNode("/mxGraphModel/root/Process/processTitle").InnerText);
                // The expected path is joined with a literal backslash rather than Path.Combine,
                // so it matches Windows separators only.
                Assert.Equal(Ui.Dir + "\\DemoFiles\\采购申请流程.poc", File.ReadAllText(Path.Combine(Ui.Dir, "currentFile.txt")));
            });
        }
    }
}
