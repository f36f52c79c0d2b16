/*
 * Shows usage tips and keeps the PromptAgain flag in PrConfig.xml beside the executable, with
 * static read and save helpers that OptionsForm also calls. The "don't show again" box is visible
 * only when the form is opened with promptAgain true, and ticking it writes false on OK.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Obrezo
{
    /// <summary>
    /// 提示向导：使用说明，启动时弹出的可选择不再显示
    /// </summary>
    public partial class ProcessGuideForm : Form
    {
        public ProcessGuideForm(bool promptAgain)
        {
            InitializeComponent();
            chkNoPrompt.Visible = promptAgain;
        }

        /// <summary>
        /// 读写 PrConfig.xml 中的 PromptAgain（启动时是否弹出提示向导）
        /// </summary>
        internal static string PrConfigFile
        {
            get { return Application.StartupPath + "\\PrConfig.xml"; }
        }

        internal static bool ReadPromptAgain()
        {
            var xmlDoc = new XmlDocument();
            // Load throws if PrConfig.xml is absent or is not well-formed XML.
            xmlDoc.Load(PrConfigFile);
            XmlNode node = xmlDoc.SelectSingleNode("/root/ObrezoConfig/PromptAgain");
            // Only the text "true", in any letter case and with surrounding spaces ignored, counts
            // as true; a missing node gives false.
            return node != null && node.InnerText.Trim().ToLower() == "true";
        }

        internal static void SavePromptAgain(bool promptAgain)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(PrConfigFile);
            XmlNode node = xmlDoc.SelectSingleNode("/root/ObrezoConfig/PromptAgain");
            // The file is left untouched when the node does not exist; no node is created.
            if (node == null) return;
            node.InnerText = promptAgain ? "true" : "false";
            xmlDoc.Save(PrConfigFile);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (chkNoPrompt.Visible && chkNoPrompt.Checked)
            {
                SavePromptAgain(false);
            }
            Close();
        }
    }
}
