namespace Obrezo
{
    partial class ProcessGuideForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.CheckBox chkNoPrompt;
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblGuide = new System.Windows.Forms.Label();
            this.chkNoPrompt = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGuide
            // 
            this.lblGuide.Location = new System.Drawing.Point(12, 12);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(400, 150);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Text = "1. 点击“添加活动”在流程图中加入活动，双击活动可修改名称和说明。\r\n" +
                "2. 选中活动后可打开它的子流程、添加角色和文档。\r\n" +
                "3. 通过“文件”菜单新建、打开、保存 POC 文件，或导出图片、打印。\r\n" +
                "4. 通过“流程报告”导出流程的 Word 文档。\r\n" +
                "5. “关于 > 示例中心”中有可直接打开的示例流程。";
            // 
            // chkNoPrompt
            // 
            this.chkNoPrompt.AutoSize = true;
            this.chkNoPrompt.Location = new System.Drawing.Point(14, 175);
            this.chkNoPrompt.Name = "chkNoPrompt";
            this.chkNoPrompt.Size = new System.Drawing.Size(96, 16);
            this.chkNoPrompt.TabIndex = 1;
            this.chkNoPrompt.Text = "下次不再显示";
            this.chkNoPrompt.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(337, 171);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ProcessGuideForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 206);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkNoPrompt);
            this.Controls.Add(this.lblGuide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessGuideForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示向导";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
