namespace Obrezo
{
    partial class ProcessView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.WebBrowser ProcessBrowser;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 论坛ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 提示向导ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版本更新ToolStripMenuItem;
        private System.Windows.Forms.PictureBox picQQ;
        private System.Windows.Forms.ToolStripMenuItem RecentToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblQQ;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusMessage;
        private System.Windows.Forms.ToolStripProgressBar DownloadProgressBar;
        private System.Windows.Forms.SaveFileDialog saveImageFile;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessView));
            this.ProcessBrowser = new System.Windows.Forms.WebBrowser();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后退ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前进YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出当前流程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出当前流程和子流程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.示例中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.提示向导ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版本更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.论坛ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.登录LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.登录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.lblQQ = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.DownloadProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.saveImageFile = new System.Windows.Forms.SaveFileDialog();
            this.saveWordFile = new System.Windows.Forms.SaveFileDialog();
            this.printProcess = new System.Drawing.Printing.PrintDocument();
            this.printProcessDialog = new System.Windows.Forms.PrintDialog();
            this.picQQ = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQQ)).BeginInit();
            this.SuspendLayout();
            // 
            // ProcessBrowser
            // 
            this.ProcessBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ProcessBrowser.Location = new System.Drawing.Point(0, 25);
            this.ProcessBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ProcessBrowser.Name = "ProcessBrowser";
            this.ProcessBrowser.ScrollBarsEnabled = false;
            this.ProcessBrowser.Size = new System.Drawing.Size(1008, 512);
            this.ProcessBrowser.TabIndex = 0;
            this.ProcessBrowser.Resize += new System.EventHandler(this.ProcessBrowser_Resize);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑EToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.登录LToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建ToolStripMenuItem,
            this.打开ToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.另存为ToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.导出图片ToolStripMenuItem,
            this.RecentToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建ToolStripMenuItem
            // 
            this.新建ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_New;
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.新建ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.新建ToolStripMenuItem.Text = "新建(&N)";
            this.新建ToolStripMenuItem.Click += new System.EventHandler(this.新建ToolStripMenuItem_Click);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Open;
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.打开ToolStripMenuItem.Text = "打开(&O)";
            this.打开ToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Save;
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.保存ToolStripMenuItem.Text = "保存(&S)";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 另存为ToolStripMenuItem
            // 
            this.另存为ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Save_To;
            this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
            this.另存为ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.另存为ToolStripMenuItem.Text = "另存为...";
            this.另存为ToolStripMenuItem.Click += new System.EventHandler(this.另存为ToolStripMenuItem_Click);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.BtnPrint;
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.打印ToolStripMenuItem.Text = "打印(&P)";
            this.打印ToolStripMenuItem.Visible = false;
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.打印ToolStripMenuItem_Click);
            // 
            // 导出图片ToolStripMenuItem
            // 
            this.导出图片ToolStripMenuItem.Name = "导出图片ToolStripMenuItem";
            this.导出图片ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.导出图片ToolStripMenuItem.Text = "导出图片";
            this.导出图片ToolStripMenuItem.Visible = false;
            this.导出图片ToolStripMenuItem.Click += new System.EventHandler(this.导出图片ToolStripMenuItem_Click);
            // 
            // RecentToolStripMenuItem
            // 
            this.RecentToolStripMenuItem.Image = global::Obrezo.Properties.Resources.ASPxPageControl;
            this.RecentToolStripMenuItem.Name = "RecentToolStripMenuItem";
            this.RecentToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.RecentToolStripMenuItem.Text = "最近的文件";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.close_16x16;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.退出ToolStripMenuItem.Text = "退出(&X)";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 编辑EToolStripMenuItem
            // 
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制CToolStripMenuItem,
            this.粘贴VToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.后退ToolStripMenuItem,
            this.前进YToolStripMenuItem,
            this.重置ToolStripMenuItem,
            this.导出ToolStripMenuItem,
            this.选项ToolStripMenuItem});
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.编辑EToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(&E)";
            // 
            // 复制CToolStripMenuItem
            // 
            this.复制CToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Copy;
            this.复制CToolStripMenuItem.Name = "复制CToolStripMenuItem";
            this.复制CToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.复制CToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.复制CToolStripMenuItem.Text = "复制(&C)";
            this.复制CToolStripMenuItem.Click += new System.EventHandler(this.复制CToolStripMenuItem_Click);
            // 
            // 粘贴VToolStripMenuItem
            // 
            this.粘贴VToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Paste;
            this.粘贴VToolStripMenuItem.Name = "粘贴VToolStripMenuItem";
            this.粘贴VToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.粘贴VToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.粘贴VToolStripMenuItem.Text = "粘贴(&V)";
            this.粘贴VToolStripMenuItem.Click += new System.EventHandler(this.粘贴VToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Delete_16x16;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.删除ToolStripMenuItem.Text = "删除(&D)";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 后退ToolStripMenuItem
            // 
            this.后退ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.BtnPrevPage;
            this.后退ToolStripMenuItem.Name = "后退ToolStripMenuItem";
            this.后退ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.后退ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.后退ToolStripMenuItem.Text = "后退(&Z)";
            this.后退ToolStripMenuItem.Click += new System.EventHandler(this.后退一步ToolStripMenuItem_Click);
            // 
            // 前进YToolStripMenuItem
            // 
            this.前进YToolStripMenuItem.Image = global::Obrezo.Properties.Resources.BtnNextPage;
            this.前进YToolStripMenuItem.Name = "前进YToolStripMenuItem";
            this.前进YToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.前进YToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.前进YToolStripMenuItem.Text = "前进(&Y)";
            this.前进YToolStripMenuItem.Click += new System.EventHandler(this.前进一步YToolStripMenuItem_Click);
            // 
            // 重置ToolStripMenuItem
            // 
            this.重置ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.refresh;
            this.重置ToolStripMenuItem.Name = "重置ToolStripMenuItem";
            this.重置ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.重置ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.重置ToolStripMenuItem.Text = "重置(&R)";
            this.重置ToolStripMenuItem.Click += new System.EventHandler(this.重置流程ToolStripMenuItem_Click);
            // 
            // 导出ToolStripMenuItem
            // 
            this.导出ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出当前流程ToolStripMenuItem,
            this.导出当前流程和子流程ToolStripMenuItem});
            this.导出ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Export;
            this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
            this.导出ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.导出ToolStripMenuItem.Text = "导出";
            this.导出ToolStripMenuItem.Visible = false;
            // 
            // 导出当前流程ToolStripMenuItem
            // 
            this.导出当前流程ToolStripMenuItem.Name = "导出当前流程ToolStripMenuItem";
            this.导出当前流程ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.导出当前流程ToolStripMenuItem.Text = "导出当前流程";
            // 
            // 导出当前流程和子流程ToolStripMenuItem
            // 
            this.导出当前流程和子流程ToolStripMenuItem.Name = "导出当前流程和子流程ToolStripMenuItem";
            this.导出当前流程和子流程ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.导出当前流程和子流程ToolStripMenuItem.Text = "导出当前流程和子流程";
            // 
            // 选项ToolStripMenuItem
            // 
            this.选项ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.setup;
            this.选项ToolStripMenuItem.Name = "选项ToolStripMenuItem";
            this.选项ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.选项ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.选项ToolStripMenuItem.Text = "选项(&O)";
            this.选项ToolStripMenuItem.Click += new System.EventHandler(this.选项ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.示例中心ToolStripMenuItem,
            this.提示向导ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.版本更新ToolStripMenuItem,
            this.论坛ToolStripMenuItem,
            this.关于ToolStripMenuItem1});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.关于ToolStripMenuItem.Text = "关于(&A)";
            // 
            // 示例中心ToolStripMenuItem
            // 
            this.示例中心ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.home;
            this.示例中心ToolStripMenuItem.Name = "示例中心ToolStripMenuItem";
            this.示例中心ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.示例中心ToolStripMenuItem.Text = "示例中心(&Y)";
            this.示例中心ToolStripMenuItem.Click += new System.EventHandler(this.示例中心ToolStripMenuItem_Click);
            // 
            // 提示向导ToolStripMenuItem
            // 
            this.提示向导ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.help1;
            this.提示向导ToolStripMenuItem.Name = "提示向导ToolStripMenuItem";
            this.提示向导ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.提示向导ToolStripMenuItem.Text = "提示向导(&H)";
            this.提示向导ToolStripMenuItem.Click += new System.EventHandler(this.提示向导ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.help;
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.帮助ToolStripMenuItem.Text = "帮助(&H)";
            this.帮助ToolStripMenuItem.Visible = false;
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.产品培训ToolStripMenuItem_Click);
            // 
            // 版本更新ToolStripMenuItem
            // 
            this.版本更新ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.view_next;
            this.版本更新ToolStripMenuItem.Name = "版本更新ToolStripMenuItem";
            this.版本更新ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.版本更新ToolStripMenuItem.Text = "版本更新(&U)";
            this.版本更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // 论坛ToolStripMenuItem
            // 
            this.论坛ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.users3;
            this.论坛ToolStripMenuItem.Name = "论坛ToolStripMenuItem";
            this.论坛ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.论坛ToolStripMenuItem.Text = "论坛(&B)";
            this.论坛ToolStripMenuItem.Click += new System.EventHandler(this.使用手册ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem1
            // 
            this.关于ToolStripMenuItem1.Image = global::Obrezo.Properties.Resources.Information;
            this.关于ToolStripMenuItem1.Name = "关于ToolStripMenuItem1";
            this.关于ToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.关于ToolStripMenuItem1.Text = "关于 Pr(&A)";
            this.关于ToolStripMenuItem1.Click += new System.EventHandler(this.关于ToolStripMenuItem1_Click);
            // 
            // 登录LToolStripMenuItem
            // 
            this.登录LToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.登录ToolStripMenuItem,
            this.注销ToolStripMenuItem});
            this.登录LToolStripMenuItem.Name = "登录LToolStripMenuItem";
            this.登录LToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.登录LToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.登录LToolStripMenuItem.Text = "登录(&L)";
            this.登录LToolStripMenuItem.Visible = false;
            // 
            // 登录ToolStripMenuItem
            // 
            this.登录ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.UserKey_16x16;
            this.登录ToolStripMenuItem.Name = "登录ToolStripMenuItem";
            this.登录ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.登录ToolStripMenuItem.Text = "登录";
            // 
            // 注销ToolStripMenuItem
            // 
            this.注销ToolStripMenuItem.Image = global::Obrezo.Properties.Resources.Action_Logoff;
            this.注销ToolStripMenuItem.Name = "注销ToolStripMenuItem";
            this.注销ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.注销ToolStripMenuItem.Text = "注销";
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.fileDialog_FileOk);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(863, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "在线支持：";
            // 
            // lblQQ
            // 
            this.lblQQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQQ.AutoSize = true;
            this.lblQQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblQQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQQ.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQQ.ForeColor = System.Drawing.Color.Blue;
            this.lblQQ.Location = new System.Drawing.Point(927, 4);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(78, 17);
            this.lblQQ.TabIndex = 7;
            this.lblQQ.Text = "123456789";
            this.lblQQ.Click += new System.EventHandler(this.lblQQ_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessage,
            this.DownloadProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusMessage
            // 
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new System.Drawing.Size(180, 17);
            this.statusMessage.Text = "Ready                                  ";
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(100, 16);
            this.DownloadProgressBar.Visible = false;
            // 
            // saveImageFile
            // 
            this.saveImageFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveImageFile_FileOk);
            // 
            // saveWordFile
            // 
            this.saveWordFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveWordFile_FileOk);
            // 
            // printProcess
            // 
            this.printProcess.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printProcess_EndPrint);
            this.printProcess.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printProcess_PrintPage);
            // 
            // printProcessDialog
            // 
            this.printProcessDialog.AllowCurrentPage = true;
            this.printProcessDialog.Document = this.printProcess;
            this.printProcessDialog.UseEXDialog = true;
            // 
            // picQQ
            // 
            this.picQQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picQQ.BackColor = System.Drawing.SystemColors.Window;
            this.picQQ.Image = ((System.Drawing.Image)(resources.GetObject("picQQ.Image")));
            this.picQQ.Location = new System.Drawing.Point(848, 4);
            this.picQQ.Name = "picQQ";
            this.picQQ.Size = new System.Drawing.Size(16, 16);
            this.picQQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQQ.TabIndex = 2;
            this.picQQ.TabStop = false;
            this.picQQ.Click += new System.EventHandler(this.picQQ_Click);
            // 
            // ProcessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblQQ);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picQQ);
            this.Controls.Add(this.ProcessBrowser);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ProcessView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obrezo单机版(Pr)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.ProcessView_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessView_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessView_FormClosed);
            this.Load += new System.EventHandler(this.ProcessView_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQQ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripMenuItem 编辑EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后退ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前进YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出当前流程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出当前流程和子流程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 登录LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 登录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 注销ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选项ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveWordFile;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出图片ToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printProcess;
        private System.Windows.Forms.PrintDialog printProcessDialog;
        private System.Windows.Forms.ToolStripMenuItem 示例中心ToolStripMenuItem;


        #endregion
    }
}
