/*
 * Lists the .poc files in the DemoFiles folder beside the executable by bare name. On the Open
 * button or a double-click it hands the chosen file's full path to the open ProcessView, then
 * closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Obrezo
{
    /// <summary>
    /// 示例中心：列出程序目录下 DemoFiles 中的示例 poc 文件，在主窗口中打开所选文件
    /// </summary>
    public partial class DemoFilesView : Form
    {
        private readonly string demoFolder = Application.StartupPath + "\\DemoFiles";

        public DemoFilesView()
        {
            InitializeComponent();
            if (Directory.Exists(demoFolder))
            {
                foreach (string file in Directory.GetFiles(demoFolder, "*.poc"))
                {
                    // The extension is dropped for display and appended again when opening, so the
                    // list text doubles as the file's base name.
                    lstDemoFiles.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            if (lstDemoFiles.Items.Count > 0)
            {
                lstDemoFiles.SelectedIndex = 0;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (lstDemoFiles.SelectedItem == null)
            {
                // Nothing is opened and the dialog stays up, so the user can pick an entry.
                MessageBox.Show(@"请选择一个示例流程！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var processView = Application.OpenForms.OfType<ProcessView>().FirstOrDefault();
            // With no ProcessView open, the dialog still closes and nothing is opened.
            if (processView != null)
            {
                processView.OpenNewPOCFile(demoFolder + "\\" + lstDemoFiles.SelectedItem + ".poc");
            }
            Close();
        }
    }
}
