namespace Obrezo
{
    partial class DemoFilesView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox lstDemoFiles;
        private System.Windows.Forms.Button btnOpen;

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
            this.lstDemoFiles = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstDemoFiles
            // 
            this.lstDemoFiles.ItemHeight = 12;
            this.lstDemoFiles.Location = new System.Drawing.Point(12, 12);
            this.lstDemoFiles.Name = "lstDemoFiles";
            this.lstDemoFiles.Size = new System.Drawing.Size(260, 148);
            this.lstDemoFiles.TabIndex = 0;
            this.lstDemoFiles.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(197, 170);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // DemoFilesView
            // 
            this.AcceptButton = this.btnOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 205);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstDemoFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoFilesView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "示例中心";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
