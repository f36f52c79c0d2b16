/*
 * Edits the start-up guide setting. The check box is loaded from the config file when the form
 * opens; Save writes it back, runs the caller's refresh delegate if one was given, and closes.
 */
using System;
using System.Windows.Forms;

namespace Obrezo
{
    /// <summary>
    /// 选项：PrConfig.xml 中的程序设置，保存后刷新页面
    /// </summary>
    public partial class OptionsForm : Form
    {
        private readonly ProcessView.SetRefreshHandler refreshHandler;

        public OptionsForm(ProcessView.SetRefreshHandler refreshHandler)
        {
            InitializeComponent();
            this.refreshHandler = refreshHandler;
            chkPromptAgain.Checked = ProcessGuideForm.ReadPromptAgain();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When the config has no PromptAgain node nothing is saved, but the refresh still
            // runs.
            ProcessGuideForm.SavePromptAgain(chkPromptAgain.Checked);
            if (refreshHandler != null)
            {
                refreshHandler();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
