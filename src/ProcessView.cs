/*
 * Hosts an HTML drawing page in a WebBrowser control and keeps a process made of linked graph
 * files on disk for it. The form is handed to the page as ObjectForScripting, so page script calls
 * its public methods for file work, import/export, image, Word and printing. The form in turn
 * calls page functions such as DoSave, ShowFadeMessage and refreshFromServer through InvokeScript
 * on the shared static webBrowser. The working set lives under the application folder:
 * ExchangeData\Process holds 0.xml (root graph) and child graphs named parent + "." + child, and
 * DocFiles beside it holds attached documents. A .poc file is a zip of that folder plus a nested
 * DocFiles.zip; opening unpacks it through ExchangeData\Zip, and saving packs it back.
 * currentFile.txt holds the open .poc path, with " *" appended while edited, and recentlyFile.txt
 * holds up to ten recent paths joined by "||". InitDir runs in the constructor and fills PathDic,
 * which nearly every other method reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using com.mxgraph;
using Obrezo.ObrezoClientUpdateService;
using ZipHelper = Obrezo.ObrezoTools.ZipHelper;

namespace Obrezo
{
    [ComVisible(true)]
    public partial class ProcessView : Form
    {
        /// <summary>
        /// Base folder for every relative path in PathDic and for the bookkeeping files; the
        /// constructor sets it to the startup folder with "\bin\Release" cut out, so
        /// "C:\App\bin\Release" becomes "C:\App".
        /// </summary>
        private string applictionPath = String.Empty; //程序路径
        /// <summary>
        /// Default name for the saved Word file and the header on printed pages; ExportWordDocument
        /// fills it through an out parameter and PrintProcessView fills it from processTitle in
        /// 0.xml.
        /// </summary>
        private string processName = String.Empty;
        /// <summary>
        /// Static, so all instances share the browser assigned in Load; most methods copy it back
        /// into ProcessBrowser before calling script.
        /// </summary>
        public static WebBrowser webBrowser;
        /// <summary>
        /// First command-line argument, or null when none was given; Load imports it when it names
        /// an existing file.
        /// </summary>
        public string commandParameter;//开机键入交互信息

        public string[] arg;
        /// <summary>
        /// Maps a key to a folder path relative to applictionPath; every value starts and ends with
        /// a backslash, so callers write applictionPath + PathDic[key] + fileName with no separator
        /// of their own.
        /// </summary>
        public Dictionary<string, string> PathDic;//项目路径对应地址
        /// <summary>
        /// Path of the Word file built by ExportWordDocument; saveWordFile_FileOk copies it to the
        /// user's chosen name and then deletes it.
        /// </summary>
        private string exportWordFilePath = String.Empty;
        /// <summary>
        /// Start at the primary screen size; the Resize and Activated handlers then overwrite both
        /// with the form's outer size.
        /// </summary>
        public int ClientWidth;//客户端画布大小
        public int ClientHeight;//客户端画布大小
        /// <summary>
        /// One-based number of the next page PrintPage draws; PrintProcessView and
        /// printProcess_EndPrint reset it to 1, and PrintPage advances it.
        /// </summary>
        public int PrintPageIndex = 1;//打印页
        /// <summary>
        /// Page count, columns × rows of tiles, computed in PrintProcessView; PrintPage stops when
        /// PrintPageIndex reaches it.
        /// </summary>
        public int PrintCount = 1;//打印页数
        /// <summary>
        /// Image to print: ExportImage sets it when isPrint is true, PrintProcessView otherwise
        /// loads it from export.png, and EndPrint disposes it.
        /// </summary>
        public Image PrintImage;
        /// <summary>
        /// Printable page size taken from the chosen PaperSize, in hundredths of an inch, with
        /// width and height swapped for landscape.
        /// </summary>
        public Rectangle PrintArea = new Rectangle();
        /// <summary>
        /// One rectangle per page, in page order, giving where the image is placed on that page;
        /// negative X or Y shifts the image so a later tile comes into view.
        /// </summary>
        public List<Rectangle> PrintAreaClipList = new List<Rectangle>();

        public delegate void SetRefreshHandler();

        /// <summary>
        /// InitializeComponent comes first so the controls exist; InitDir comes last and fills
        /// PathDic, which Load needs when it imports a file named on the command line.
        /// </summary>
        public ProcessView(string[] args)
        {
            InitializeComponent();
            // Only the first argument is kept; with no arguments commandParameter stays null and
            // File.Exists(null) in Load returns false, so nothing is imported.
            if (args != null && args.Length != 0)
                commandParameter = args[0];
            ClientWidth = Screen.PrimaryScreen.Bounds.Width;
            ClientHeight = Screen.PrimaryScreen.Bounds.Height;
            // Replace removes every "\bin\Release" in the path, so running from a build output
            // folder points back to the project folder where the page and model files sit.
            applictionPath = Application.StartupPath.Replace("\\bin\\Release", "");
            InitDir();
        }

        /// <summary>
        /// ProcessView_Load 事件，导航web 页面到ProcessView.htm
        /// </summary>
        [ComVisible(true)]//表示此类可被外部调用
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]//调用此类不提示权限信息
        private void ProcessView_Load(object sender, EventArgs e)
        {

            // Launched with a .poc path: the path is recorded as current, the archive replaces the
            // root graph 0.xml without a page refresh (the page has not been loaded yet), it joins
            // the recent list, and the edit mark is cleared; showMsg is false, so an unreadable
            // archive makes ImportProcess dispose the form after its message.
            if (File.Exists(commandParameter))
            {
                SaveCurrentPocFilePath(commandParameter);
                ImportProcess(commandParameter, "0.xml", false,false); 
                AddRecentFile(commandParameter);//最近打开的文件
                SetCurrentPocFileSaved();
            }
            // Navigate returns before the page has loaded, so ProcessBrowser.Document may still be
            // null; that is why script calls elsewhere check Document first.
            ProcessBrowser.Navigate(this.applictionPath + "/ProcessView.htm"); //导航到主页面 
            webBrowser = this.ProcessBrowser;
            // Page script reaches this form's public members as window.external, which works
            // because the class is marked ComVisible(true).
            ProcessBrowser.ObjectForScripting = this;
            // The title comes from currentFile.txt, so an edit mark still stored there shows at
            // once.
            InitFormTitle();
            InitRecentMenu();
            // From here on every write to currentFile.txt also updates the title, through the
            // watcher's Changed handler.
            CurrentPocFileWatch();
            //客服支持加载
            string qqCode = GetQqCode();
            // GetQqCode falls back to its built-in value when Options.xml cannot supply one, so
            // the label is never left empty.
            lblQQ.Text = qqCode;
            
        }

        /// <summary>
        /// 获取绑定
        /// </summary>
        public void GetApplictionPath()
        {
            // Called from page script: passes applictionPath to the page function
            // getApplictionPath, doing nothing while no document is loaded.
            ProcessBrowser = webBrowser;
            object[] paramArray = { applictionPath };
            if (ProcessBrowser.Document != null)
                ProcessBrowser.Document.InvokeScript("getApplictionPath", paramArray);
        }

        /// <summary>
        /// 初始化项目文件结构
        /// </summary>
        public void InitDir()
        {
            // Builds PathDic, creates the working folders, seeds the first graphs and creates the
            // empty bookkeeping files; any exception, such as a missing model file, is swallowed
            // and skips the remaining steps.
            try
            {
                PathDic = new Dictionary<string, string>();
                // Insertion order matters only for the creation loop below, and
                // Directory.CreateDirectory also creates missing parents, so each folder is
                // created even if listed before its parent.
                PathDic.Add("ExchangeData", "\\ExchangeData\\");
                PathDic.Add("ExchangeProcess", "\\ExchangeData\\Process\\");
                PathDic.Add("ExchangeProDoc", "\\ExchangeData\\Process\\DocFiles\\");
                PathDic.Add("ExchangeZip", "\\ExchangeData\\Zip\\");
                PathDic.Add("ExchangeZipDoc", "\\ExchangeData\\Zip\\DocFiles\\");
                PathDic.Add("XmlModels", "\\XmlModels\\");
                PathDic.Add("TempFiles", "\\TempFiles\\");
                // ChkFolderExist creates a missing folder or resets the attributes of an existing
                // one.
                foreach (string path in PathDic.Values)
                {
                    ChkFolderExist(path);
                }
                //遍历文件取消文件只读属性
                foreach(string file in Directory.GetFiles(this.applictionPath+ "\\ExchangeData\\Process"))
                {
                    SetFileAttribute(file);
                }
                // The root graph; its absence marks a first run in this folder.
                string startXmlPath = this.applictionPath + PathDic["ExchangeProcess"] + "0.xml"; //根文件
                if (!File.Exists(startXmlPath)) //第一次
                {
                    // overWrite is false, so a 0.xml or 3.xml already present is kept; CopyFile
                    // throws when a model file is missing, which the catch below swallows.
                    CopyFile(PathDic["XmlModels"] + "model0.xml", PathDic["ExchangeProcess"] + "0.xml", false);//复制总图0.xml

                    CopyFile(PathDic["XmlModels"] + "model0.1.xml", PathDic["ExchangeProcess"] + "3.xml", false);//复制临时图3.xml
                }
                // Creating these empty files up front lets later code read them directly and lets
                // DeleteFileReadOnlyAttributes query their attributes without throwing.
                ChkFileExist(this.applictionPath + "\\recentlyFile.txt");
                ChkFileExist(this.applictionPath + "\\currentFile.txt");
                ChkFileExist(this.applictionPath + "\\tempForExport.poc");
                ChkFileExist(this.applictionPath + "\\tempForImport.poc");
                ChkFileExist(this.applictionPath + "\\Roles.txt");
                // Fills missing Task attributes in the root graph so the page gets the attributes
                // it reads.
                ValidXmlFile(startXmlPath);//验证并修复当前总图
            }
            catch (Exception)
            {
                ;
            }
        }
        #region 文件目录和操作

        /// <summary>
        /// Selects only Task elements that lack taskTypeNum, adds each missing attribute among
        /// taskTypeNum "0", overlay "", overlayData "[]" and childCount "0", then rewrites the file
        /// even if nothing changed; Tasks that already carry taskTypeNum are not touched, and
        /// malformed XML throws from Load.
        /// </summary>
        private static void ValidXmlFile(string strFile)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(strFile);
            var taskNodeList = xmlDoc.SelectNodes("/mxGraphModel/root/Task[not(@taskTypeNum)]");
            if (taskNodeList == null) return;
            foreach (XmlElement node in taskNodeList)
            {
                // Every selected node lacks taskTypeNum by the XPath, so this check always passes;
                // the three checks after it can find attributes present and leave them as they
                // are.
                if (node.Attributes["taskTypeNum"] == null)
                    node.SetAttribute("taskTypeNum","0");
                if (node.Attributes["overlay"] == null)
                    node.SetAttribute("overlay", "");       
                if (node.Attributes["overlayData"] == null)
                    node.SetAttribute("overlayData", "[]");
                if (node.Attributes["childCount"] == null)
                    node.SetAttribute("childCount", "0");

            }
            // Save writes the changed document back to the same path.
            xmlDoc.Save(strFile);
        }

        /// <summary>
        /// Replaces the whole working set with a .poc archive: empty the Zip folder, unpack the
        /// archive into it, empty the process folder and DocFiles, then unpack DocFiles.zip into
        /// DocFiles and copy and check each graph file; it then records the path, adds it to the
        /// recent list and reloads the page.
        /// </summary>
        public void OpenNewPOCFile(string SourseFilePath)
        {
            string zipDir = PathDic["ExchangeZip"];//压缩文件导入路径
            string proDir = PathDic["ExchangeProcess"];//流程文件导出路径
            string docDir = PathDic["ExchangeProDoc"];//流程文档导出路径
            string fileName = String.Empty;//文件名称
            if (Directory.Exists(this.applictionPath + zipDir))//目录存在
            {
                string[] existFileList = Directory.GetFiles(this.applictionPath + zipDir);
                // Any stops at the first file that cannot be deleted; files deleted before it stay
                // deleted, and DeleteFile has already shown the reason.
                if (existFileList.Any(file => !DeleteFile(file))) return;
            }
            else
            {
                Directory.CreateDirectory(this.applictionPath + zipDir);//创建解压目录
            }

            try
            {
                // MyUnZipFile copies the archive to tempForExport.poc and unpacks that copy; its
                // exceptions arrive here.
                MyUnZipFile(SourseFilePath, this.applictionPath + zipDir);//压缩文件解压到Zip
            }
            catch
            {
                // Clearing the stored path makes the title drop the failed file, and makes a later
                // save go through Save As.
                SaveCurrentPocFilePath("");
                System.Windows.Forms.MessageBox.Show("您要打开的poc文件格式不合法，请确认文件来源！");
                return;
            }
            // Only top-level files are listed; the DocFiles subfolder is removed as a whole just
            // below.
            string[] oldXmlFileList = Directory.GetFiles(this.applictionPath + proDir);
            if (oldXmlFileList.Any(oldXmlFile => !DeleteFile(oldXmlFile))) return;
            if (Directory.Exists(this.applictionPath + docDir))
            {
                // A locked document stops the open here, after the graph files were already
                // deleted.
                if (!DeleteFolder(this.applictionPath + docDir, true)) return;
            }

            // Recreated empty so DocFiles.zip can be unpacked into it.
            Directory.CreateDirectory(this.applictionPath + docDir);
            var zipFiles = Directory.GetFiles(this.applictionPath + zipDir);
            foreach (string file in zipFiles)//移动文件
            {
                // The nested archive holds the attached documents; an unpack failure is ignored so
                // the graphs still load.
                if (Path.GetFileName(file) == "DocFiles.zip")
                {
                    try
                    {
                        ZipHelper.UnZip(file, this.applictionPath + docDir);//解压缩DocFiles.zip
                    }
                    catch
                    { }
                }
                else
                {
                    fileName = Path.GetFileName(file);
                    try
                    {
                        string newXmlFile = this.applictionPath + proDir + "\\" + fileName;
                        // overwrite is true; the copy is then checked by ValidXmlFile, and an
                        // error in either step only shows a message and moves on to the next
                        // entry.
                        File.Copy(file, newXmlFile, true);//设置可写属性
                        ValidXmlFile(newXmlFile);//验证XML文件
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("流程存临时文件夹里根文件为只读属性，无法更新总图！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Stored without an edit mark, so the title, through the watcher, shows the new file
            // as unchanged.
            SaveCurrentPocFilePath(SourseFilePath);
            AddRecentFile(SourseFilePath);

            /*---------------------------加载-------------------------------*/
            ProcessBrowser = webBrowser;
            // Reloading the page makes it load the graph files just copied in.
            ProcessBrowser.Refresh();
        }

        /// <summary>
        /// Merges a .poc archive into the working set under a target graph file. With target
        /// "0.xml" the process and DocFiles folders are emptied first and entries keep their names.
        /// For any other target, the archive's 0.xml overwrites the target and every other entry is
        /// renamed under it: importing an archive holding 0.xml and 1.xml into "2.xml" writes 2.xml
        /// and 2.1.xml. needRefresh tells the page to reload the target, and showMsg selects
        /// between a success message and disposing the form on failure.
        /// </summary>
        public void ImportProcess(string sourseFilePath, string currentProcessFile, bool needRefresh, bool showMsg)
        {
            string zipDir = PathDic["ExchangeZip"];//压缩文件导入路径
            string proDir = PathDic["ExchangeProcess"];//流程文件导出路径
            string docDir = PathDic["ExchangeProDoc"];//流程文档导出路径
            string fileName = "0.xml";//文件名称
            // Drops the last four characters, taken to be ".xml": "2.1.xml" becomes "2.1"; a name
            // shorter than four characters throws.
            string currenttFileWithoutExt = currentProcessFile.Substring(0, currentProcessFile.Length - 4);//当前文件名称，无扩展名
            if (Directory.Exists(this.applictionPath + zipDir))//目录存在
            {
                string[] existFileList = Directory.GetFiles(this.applictionPath + zipDir);
                if (existFileList.Any(file => !DeleteFile(file))) return;
            }
            else
            {
                Directory.CreateDirectory(this.applictionPath + zipDir);//创建解压目录
            }

            try
            {
                MyUnZipFile(sourseFilePath, this.applictionPath + zipDir);//压缩文件解压到Zip
            }
            catch
            {
                SaveCurrentPocFilePath("");
                MessageBox.Show("您要打开的poc文件格式不合法，请确认文件来源！");
                // Only the start-up import in Load passes showMsg false; there a bad archive
                // closes the form instead of leaving it with no process.
                if (!showMsg)
                {
                    Dispose(true);
                }
                return;
            }

            // fileName still holds its initial "0.xml" here, so this branch is taken only when
            // importing into the root graph, where the old process is removed as a whole.
            if (currentProcessFile == fileName)
            {
                var oldXmlFileList = Directory.GetFiles(this.applictionPath + proDir);//原始文件列表
                if (oldXmlFileList.Any(file => !DeleteFile(file))) return;
                // Only top-level files in DocFiles are deleted, and a locked one stops the import.
                var oldDirectoryFileList = Directory.GetFiles(this.applictionPath + docDir);
                if (oldDirectoryFileList.Any(docFile => !DeleteFile(docFile))) return;

            }
            var newXmlFileList = Directory.GetFiles(this.applictionPath + zipDir);//复制文件列表文件
            foreach (string file in newXmlFileList)//移动文件
            {
                if (Path.GetFileName(file) == "DocFiles.zip")
                {
                    try
                    {
                        // Documents from the archive are added into DocFiles next to the documents
                        // already there; unpack errors are ignored.
                        ZipHelper.UnZip(file, this.applictionPath + docDir);//解压缩DocFiles.zip
                    }
                    catch
                    {
                    }
                }
                else
                {
                    fileName = Path.GetFileName(file);
                    // The archive's root graph always lands on the target file name, so the
                    // imported process replaces the chosen node's graph.
                    if (fileName == "0.xml")//总图,直接覆盖
                    {
                        try
                        {
                            File.Copy(file, this.applictionPath + proDir + currentProcessFile, true);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("流程存临时文件夹里根文件为只读属性，无法更新总图！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    else if (currenttFileWithoutExt != "0")
                    {
                        // Not inside a try, so a failing copy leaves this method with an exception
                        // and skips the refresh and message below.
                        File.Copy(file, this.applictionPath + proDir + currenttFileWithoutExt + "." + fileName, true);//解压缩XML文件
                    }
                    else//在根图导入子图时，直接覆盖
                    {
                        // Importing into the root keeps entry names, so the archive's child graphs
                        // replace same-named ones.
                        File.Copy(file, this.applictionPath + proDir + fileName, true);//解压缩XML文件
                    }


                }
            }
            // Asks the page to reload the target graph through refreshFromServer; Document is not
            // checked for null here.
            if (needRefresh)//js 调用
            {
                ProcessBrowser = webBrowser;
                ProcessBrowser.Document.InvokeScript("refreshFromServer", new object[] {currentProcessFile});
            }
            if (showMsg)
            {
                ShowFadeMessage("流程导入成功！");
            }
        }

       
        /// <summary>
        /// Writes a graph and optionally its descendants to a .poc chosen by the user. The chosen
        /// graph is renamed 0.xml and its descendants are renamed relative to it, attached
        /// documents are gathered into ZipDoc and zipped as DocFiles.zip, and the top level of the
        /// Zip folder is packed into the target. Directory.GetFiles is not recursive, so the
        /// documents reach the .poc only through DocFiles.zip.
        /// </summary>
        public void ExportProcess(string currentProcessFile, string name, bool isRecurrence)
        {
            string zipDir = PathDic["ExchangeZip"];//压缩文件导出路径
            string proDir = PathDic["ExchangeProcess"];//流程文件导出路径
            string docDir = PathDic["ExchangeZipDoc"];//流程文档导出路径
            string fileName = String.Empty;//文件名称 
            string[] fileList = null;
            // Same four-character cut as in ImportProcess: "2.xml" becomes "2".
            string currenttFileWithoutExt = currentProcessFile.Substring(0, currentProcessFile.Length - 4);//当前文件名称，无扩展名
            if (!File.Exists(this.applictionPath + proDir + currentProcessFile))
            {
                MessageBox.Show("要导出的活动不存在！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            saveFileDialogExport.Filter = "*.poc|";
            // The suggested name is the caller's name with HTML markup removed by ClearHTML.
            saveFileDialogExport.FileName = ClearHTML(name);
            if (saveFileDialogExport.ShowDialog() != DialogResult.OK)
                return;
            // Empties both staging folders so files from an earlier export do not end up in this
            // archive; failures show a message per file and the export carries on.
            DeleteFiles(this.applictionPath + zipDir);//删除压缩文件目录文件
            DeleteFiles(this.applictionPath + docDir);
            if (isRecurrence)
            {
                // Exporting the root with descendants copies every top-level file of the process
                // folder under its own name, together with the documents each one references.
                if (currenttFileWithoutExt == "0")//导出当前图，其中包含所有子图
                {
                    var currentProFileList = Directory.GetFiles(this.applictionPath + proDir);
                    foreach (string file in currentProFileList)//对比文件，复制doc文件
                    {
                        // Cuts the path after the process folder; for
                        // "...\ExchangeData\Process\2.1.xml" this gives "2.1.xml".
                        int endIndex = file.IndexOf(proDir, StringComparison.Ordinal);
                        fileName = file.Substring(endIndex + proDir.Length, file.Length - (endIndex + proDir.Length));
                        if (File.Exists(file))
                            File.Copy(file, this.applictionPath + zipDir + fileName);//复制XML文件到压缩目录
                        // Full paths of the documents named by this graph's Tasks that exist in
                        // DocFiles.
                        fileList = ReadXmlDocumentName(file);
                        var copyList = fileList.Where(File.Exists);
                        foreach ( string f in copyList )
                        {
                            File.Copy(f, this.applictionPath + docDir + Path.GetFileName(f), true);
                        }
                    }
                }
                else//仅输出当前图及其下面的子图
                {
                    // The chosen graph becomes the root of the exported archive.
                    File.Copy(this.applictionPath + proDir + currentProcessFile, this.applictionPath + zipDir + "0.xml", true);
                    // The pattern matches descendants only: for target "2.xml" it is "2.*.xml",
                    // which finds 2.1.xml and 2.1.3.xml but not 2.xml or 21.xml.
                    var currentProFileList = Directory.GetFiles(this.applictionPath + proDir, currenttFileWithoutExt + ".*.xml");
                    foreach (string file in currentProFileList)//对比文件，复制doc文件
                    {
                        int endIndex = file.IndexOf(proDir, StringComparison.Ordinal);
                        fileName = file.Substring(endIndex + proDir.Length, file.Length - (endIndex + proDir.Length));
                        string proFileWithoutExt = fileName.Substring(0, fileName.Length - 4);
                        if (proFileWithoutExt != "0")//首先判断不是总图
                        {
                            // A descendant name is longer than the target name; after truncating
                            // it to the target's length the two lengths are equal, so every
                            // matching descendant, at any depth, is copied below.
                            if (currenttFileWithoutExt.Length < proFileWithoutExt.Length)//是子图
                            {
                                proFileWithoutExt = proFileWithoutExt.Substring(0, currenttFileWithoutExt.Length);
                                if (proFileWithoutExt == currenttFileWithoutExt)//判断为输出图的子图
                                {
                                    if (currenttFileWithoutExt.Length == proFileWithoutExt.Length)//判断为第一级子图
                                    {
                                        if (File.Exists(file))
                                        {
                                            // Removes the target prefix and its dot: for target
                                            // 2.xml, 2.1.xml is stored as 1.xml and 2.1.3.xml as
                                            // 1.3.xml, matching the naming inside an archive whose
                                            // root is 0.xml.
                                            File.Copy(file, this.applictionPath + zipDir + fileName.Substring(currenttFileWithoutExt.Length + 1));//复制XML文件到压缩目录
                                            fileList = ReadXmlDocumentName(file);
                                            var copyList = fileList.Where(File.Exists);
                                            foreach (string f in copyList )
                                            {
                                                File.Copy(f, this.applictionPath + docDir + Path.GetFileName(f), true);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (currenttFileWithoutExt.Length >= proFileWithoutExt.Length)
                            {
                                // Covers a matched name no longer than the target's; only an exact
                                // match is copied, overwriting the 0.xml written above.
                                if (currenttFileWithoutExt.Length == proFileWithoutExt.Length && proFileWithoutExt == currenttFileWithoutExt)
                                {
                                    if (File.Exists(file))
                                    {
                                        File.Copy(file, this.applictionPath + zipDir + "0.xml", true);
                                        fileList = ReadXmlDocumentName(file);
                                        var copyList = fileList.Where(File.Exists);
                                        foreach ( string f in copyList )
                                        {
                                            File.Copy(f, this.applictionPath + docDir + Path.GetFileName(f), true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without descendants only the target is copied, as 0.xml, together with its
                // documents.
                string oldFile = this.applictionPath + zipDir + "0.xml";
                if (File.Exists(this.applictionPath + proDir + currentProcessFile))
                {
                    // No overwrite flag; the Zip folder was emptied above, so 0.xml is normally
                    // absent.
                    File.Copy(this.applictionPath + proDir + currentProcessFile, oldFile);
                }

                fileList = ReadXmlDocumentName(this.applictionPath + proDir + currentProcessFile);
                var copyList = fileList.Where(File.Exists);
                foreach ( string f in copyList )
                {
                    File.Copy(f, this.applictionPath + docDir + Path.GetFileName(f), true);
                }
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(oldFile);
                // Every Task in the copy that claims children gets childCount "0", since no child
                // graph files go into this archive.
                var taskNodeList = xmlDoc.SelectNodes("/mxGraphModel/root/Task[@childCount>0]");
                if (taskNodeList == null) return;
                foreach (XmlElement node in taskNodeList)
                {
                    node.SetAttribute("childCount","0");
                }
                xmlDoc.Save(oldFile);
               
            }
            string[] docFiles = Directory.GetFiles(this.applictionPath + docDir);
            try
            {
                // DocFiles.zip is made only when at least one document was gathered.
                if (docFiles.Length > 0)
                {
                    ZipHelper.ZipFile(docFiles, this.applictionPath + zipDir + "DocFiles.zip", 1); //压缩文件
                }
            }
            catch (Exception ex)
            {
                // A document held open by another program makes ZipFile fail; the export stops
                // before any .poc is written.
                System.Windows.Forms.MessageBox.Show(ex.Message + ",请先关闭该文档！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] exportFiles = Directory.GetFiles(this.applictionPath + zipDir); //压缩文件
            // The whole chosen path is lower-cased and ".poc" is added when missing, so "D:\Flow"
            // is written as "d:\flow.poc".
            var xmlFilePath = saveFileDialogExport.FileName.ToLower();
            if (Path.GetExtension(xmlFilePath) != ".poc")
                xmlFilePath += ".poc";
            // MyZipFile builds the archive in a temporary file before copying it to the target; it
            // shows its own error and returns false on failure.
            if (!MyZipFile(exportFiles, xmlFilePath, 1)) return; //压缩文件
            ShowFadeMessage("流程导出到" + xmlFilePath + "成功！");
        }
        #endregion

        #region 工具栏菜单控件方法
        /// <summary>
        /// 增加新的流程
        /// </summary>
        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Yes saves the current process before the page starts a new one, No discards it, and
            // Cancel leaves everything as it is.
            DialogResult res = MessageBox.Show(@"新建一个空白的流程前，是否先保存当前流程信息到POC文件？", @"警告", MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Cancel)
            {
                return;
            }
            else if (res == DialogResult.Yes)
            {
                // DoXMLSave runs first so whatever the page's DoSave writes is on disk before
                // SavePocFile zips the folder.
                DoXMLSave();
                SavePocFile(); //自动保存POC
            }
            ProcessBrowser = webBrowser;

            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("OpenNewPro");
            }
        }
        /// <summary>
        /// 打开POC文件
        /// </summary>
        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(@"打开新的流程前，是否先保存当前流程信息到POC文件？", @"警告", MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Cancel)
            {
                return;
            }
            else if (res == DialogResult.Yes)
            {
                DoXMLSave();
                SavePocFile(); //自动保存POC
            }
            openFileDialog.Filter = "*.poc|";
            openFileDialog.Multiselect = false;
            // The dialog result is not read; opening happens in fileDialog_FileOk, which is wired
            // to the dialog's FileOk event.
            openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Runs while the open dialog is still up; returning without setting e.Cancel lets it close
        /// either way. The extension test looks at the last three characters and is case-sensitive,
        /// so "a.POC" is rejected and "abcpoc" passes; a name shorter than three characters throws.
        /// </summary>
        private void fileDialog_FileOk(object sender, CancelEventArgs e)
        {
            var fileDialog = (OpenFileDialog)sender;
            if (fileDialog.SafeFileName == null)
            {
                return;
            }
            string extension = fileDialog.SafeFileName.Substring(fileDialog.SafeFileName.Length - 3);
            if (extension != "poc")
            {
                MessageBox.Show(@"请选择扩展名为POC的文件！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OpenNewPOCFile(fileDialog.FileName);
        }

        /// <summary>
        /// Save As target chosen: ".poc" is added when the path contains no ".poc" anywhere
        /// (ordinal, case-sensitive), DocFiles is re-zipped to a fresh DocFiles.zip inside the
        /// process folder, and all top-level process files, that zip among them, are packed into
        /// the target. On success the page's save flag is reset, the file joins the recent list and
        /// becomes the current file without an edit mark.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            var fileDialog = (SaveFileDialog)sender;
            var proDir = PathDic["ExchangeProcess"];
            string xmlFilePath = String.Empty;
            if (fileDialog.FileName.IndexOf(".poc", StringComparison.Ordinal) < 0)
            {
                xmlFilePath = fileDialog.FileName + ".poc";
            }
            else
            {
                xmlFilePath = fileDialog.FileName;
            }
            // proDir already ends in a backslash, so the doubled separator here resolves to the
            // same file.
            if (File.Exists(this.applictionPath + proDir + "\\DocFiles.zip"))
            {
                // The old DocFiles.zip is removed before zipping so the new one holds only current
                // documents.
                File.Delete(this.applictionPath + proDir + "\\DocFiles.zip");
            }
            string[] docFiles = Directory.GetFiles(this.applictionPath + proDir + "\\DocFiles");
            try
            {
                ZipHelper.ZipFile(docFiles, this.applictionPath + proDir + "\\DocFiles.zip", 1); //压缩文件

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + ",请先关闭该文档！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Listed after DocFiles.zip is rebuilt, so the fresh copy is packed with the graph
            // files.
            string[] processFiles = Directory.GetFiles(this.applictionPath + proDir); //压缩文件
            if (!MyZipFile(processFiles, xmlFilePath, 1)) return; //压缩文件

            this.ShowFadeMessage("流程文件保存成功！");
            if (webBrowser.Document != null)
            {
                webBrowser.Document.InvokeScript("ResetSaveFlag");
            }
            AddRecentFile(xmlFilePath);//最近打开的文件
            // Writing currentFile.txt triggers the watcher, which puts the new path in the title.
            SaveCurrentPocFilePath(xmlFilePath);
        }

        /// <summary>
        /// 另存为POC文件
        /// </summary>
        private void SaveAsPocFile()
        {
            // Fills the Save As dialog with a default name taken from processTitle under Process
            // in the root graph; with several processTitle elements the last wins, newlines are
            // removed and the ends trimmed. A missing 0.xml shows a warning, but the dialog still
            // opens with an empty name, and the work happens in saveFileDialog_FileOk.
            string processTitle = String.Empty;
            saveFileDialog.Filter = "*.poc|";
            var proDir = PathDic["ExchangeProcess"];
            var fileInfo = new FileInfo(this.applictionPath + proDir + "\\0.xml");
            if (!fileInfo.Exists)
            {
                System.Windows.Forms.MessageBox.Show("流程文件不存在，无法完成保存！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var xmlDoc = XDocument.Load(fileInfo.FullName);
                XElement modelElement = xmlDoc.Element("mxGraphModel");
                if (modelElement != null)
                {
                    XElement rootElement = modelElement.Element("root");
                    if (rootElement != null)
                    {
                        XElement processElement = rootElement.Element("Process");
                        if (processElement != null)
                            foreach (XElement ele in processElement.Elements("processTitle"))
                            {
                                processTitle = ele.Value.Replace("\n", "").TrimStart().TrimEnd();
                            }
                    }
                }
            }
            saveFileDialog.FileName = processTitle;
            saveFileDialog.ShowDialog();

        }

        /// <summary>
        /// 保存POC文件，没有路径时自动打开另存为
        /// </summary>
        public void SavePocFile()
        {
            // With no current .poc path there is nothing to overwrite, so it falls back to Save
            // As.
            if (String.IsNullOrEmpty(CurrentPocFilePath(false)))
            {
                SaveAsPocFile();
                return;
            }

            // Same packing steps as saveFileDialog_FileOk, but the target is the stored current
            // path, and the recent list is not changed.
            string proDir = PathDic["ExchangeProcess"];
            if (File.Exists(this.applictionPath + proDir + "\\DocFiles.zip"))
            {
                File.Delete(this.applictionPath + proDir + "\\DocFiles.zip");
            }
            string[] docFiles = Directory.GetFiles(this.applictionPath + proDir + "\\DocFiles");
            try
            {
                ZipHelper.ZipFile(docFiles, this.applictionPath + proDir + "\\DocFiles.zip", 1); //压缩文件
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + ",请先关闭该文档！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] processFiles = Directory.GetFiles(this.applictionPath + proDir); //压缩文件
            // true strips the trailing " *" edit mark, so "D:\a.poc *" is written to "D:\a.poc".
            var xmlFilePath = CurrentPocFilePath(true);
            if (!MyZipFile(processFiles, xmlFilePath, 1)) return; //压缩文件

            // Clears the edit mark in currentFile.txt and resets the page's save flag.
            SetCurrentPocFileSaved();
            ShowFadeMessage("流程文件保存成功！");

        }

        /// <summary>
        /// 显示淡出信息
        /// </summary>
        /// <param name="msg">信息</param>
        public void ShowFadeMessage(string msg)
        {
            // Shows the text in the page through its ShowFadeMessage function; nothing happens
            // while no document is loaded.
            ProcessBrowser = webBrowser;
            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("ShowFadeMessage", new object[] { msg });
            }
        }

        /// <summary>
        /// Checks for a newer client: reads the local version from PrClient.exe, asks the update
        /// service for the server version, compares with IsUpdate and, after the user agrees,
        /// downloads update.exe into the application folder and starts it. Any exception becomes a
        /// status-bar message, and the finally block restores the cursor.
        /// </summary>
        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sVersion = String.Empty;
            string version = GetAppVersion();
            try
            {
                this.statusMessage.Text = @"正在连接服务器...";

                var client = new ClientUpdateServiceSoapClient();
                sVersion = client.GetObrezoClientVersion(version);
                // Reached after the service call; an empty local version, from an unreadable
                // PrClient.exe, ends the check with no message, while finally still resets the
                // cursor.
                if (String.IsNullOrEmpty(version))
                    return;
                if (IsUpdate(version, sVersion))
                {
                    if (
                    MessageBox.Show(this.AssemblyProduct + "有新版本，是否更新？", @"提示", MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        DownloadProgressBar.Visible = true;
                        statusMessage.Text = @"正在下载更新程序...";
                        // The download runs on the UI thread; DownloadFile pumps messages so the
                        // progress bar keeps repainting.
                        DownloadFile(ConfigurationManager.AppSettings["ClientPath"], applictionPath + "\\update.exe",
                                         DownloadProgressBar);
                        DownloadProgressBar.Visible = false;
                        statusMessage.Visible = false;
                        // Started while this form keeps running; closing it is left to whatever
                        // update.exe does.
                        Process.Start(applictionPath + "\\update.exe");
                        statusMessage.Text = @"更新程序下载完成！";
                    }
                    else
                        statusMessage.Text = @"您的更新申请已经取消！";
                }
                else
                {
                    statusMessage.Text = @"您的" + this.AssemblyProduct + "的版本是最新的！";
                }
            }
            catch
            {
                statusMessage.Text = @"暂时无法链接更新服务器！";
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Compares dot-separated parts as integers from left to right, and the first differing
        /// part decides: "1.2.10" against server "1.3.0" gives true at the second part, and equal
        /// versions give false. Server parts beyond the local count are ignored; a server string
        /// with fewer parts, or a non-numeric part, throws, which the caller's catch turns into the
        /// connection-failure status.
        /// </summary>
        public bool IsUpdate(string appVer, string serVer)
        {
            String[] applications = appVer.Split('.');
            String[] servers = serVer.Split('.');
            for (int i = 0; i < applications.Length; i++)
            {
                if (Convert.ToInt32(servers[i]) > Convert.ToInt32(applications[i]))
                    return true;
                if (Convert.ToInt32(servers[i]) < Convert.ToInt32(applications[i]))
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Product version from the version resource of PrClient.exe in the startup folder; any
        /// failure, such as a missing file, gives "".
        /// </summary>
        public string GetAppVersion()
        {
            string directory = Application.StartupPath + "\\PrClient.exe";
            string appVersion;
            try
            {
                var vi = FileVersionInfo.GetVersionInfo(directory);
                appVersion = vi.ProductVersion;
            }
            catch (Exception)
            {
                appVersion = "";
            }

            return appVersion;
        }

        /// <summary>
        /// Streams the response to the file in 1024-byte chunks, setting the bar's Maximum to the
        /// reported content length and its Value to the bytes written so far; Application.DoEvents
        /// keeps the form responsive during the loop, and all exceptions pass on to the caller.
        /// </summary>
        public void DownloadFile(string URL, string filename, ToolStripProgressBar prog)
        {
            try
            {
                const int bufferSize = 1024;
                var req = (HttpWebRequest)WebRequest.Create(URL);
                var response = (HttpWebResponse)req.GetResponse();
                var fileSize = response.ContentLength;
                if (prog != null)
                    prog.Maximum = (int)fileSize;
                Stream responseStream = response.GetResponseStream();
                Stream stream = new FileStream(filename, FileMode.Create);
                long bytesDownloaded = 0;
                var downBuffer = new Byte[bufferSize];
                if (responseStream != null)
                {
                    int bytesSize = responseStream.Read(downBuffer, 0, downBuffer.Length);
                    while (bytesSize > 0)
                    {
                        // Running total that becomes the progress value: after three full chunks
                        // and one of 200 bytes it is 3272.
                        bytesDownloaded = bytesSize + bytesDownloaded;
                        Application.DoEvents();
                        stream.Write(downBuffer, 0, bytesSize);
                        if (prog != null)
                            prog.Value = (int)bytesDownloaded;
                        bytesSize = responseStream.Read(downBuffer, 0, downBuffer.Length);
                    }
                }
                stream.Close();
                if (responseStream != null)
                    responseStream.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="sourceFile">源文件路径</param>
        /// <param name="targetFile">目标文件路径</param>
        /// <param name="overWrite">是否覆盖</param>
        public void CopyFile(string sourceFile, string targetFile, bool overWrite)
        {
            // Both paths are taken relative to applictionPath; a missing source throws, overWrite
            // false copies only when the target is absent, and a copied target gets Normal
            // attributes so a read-only model file yields a writable working file.
            sourceFile = this.applictionPath + sourceFile;
            targetFile = this.applictionPath + targetFile;
            if (!File.Exists(sourceFile))
                throw new Exception("文件不存在！" + sourceFile);
            if (overWrite == true)
            {
                File.Copy(sourceFile, targetFile, true);
                File.SetAttributes(targetFile, FileAttributes.Normal);
            }
            else
            {
                if (!File.Exists(targetFile))
                {
                    File.Copy(sourceFile, targetFile, true);
                    File.SetAttributes(targetFile, FileAttributes.Normal);
                }
            }
        }

        /// <summary>
        /// 复制文件可拷贝到任意位置
        /// </summary>
        /// <param name="sourceFile">源文件路径</param>
        /// <param name="targetFile">目标文件路径</param>
        /// <param name="overWrite">是否覆盖</param>
        public void CopyFileFromOtherPlace(string sourceFile, string targetFile, bool overWrite)
        {
            // Source is any absolute path and target is relative to applictionPath. The target
            // folder is created when missing, and the copy grants Everyone full control and gets
            // Normal attributes. A missing source shows a message but the copy is still attempted,
            // which throws and shows the copy-error message as well.
            targetFile = this.applictionPath + targetFile;
            try
            {
                if (!File.Exists(sourceFile))
                {
                    System.Windows.Forms.MessageBox.Show(@"文件不存在！" + sourceFile);
                }
                string fileDic = System.IO.Path.GetDirectoryName(targetFile);//取出完整文件夹路径
                if (!Directory.Exists(fileDic))
                {
                    System.IO.Directory.CreateDirectory(fileDic);
                }
                if (overWrite == true)
                {
                    File.Copy(sourceFile, targetFile, true);
                    AddFileSecurity(targetFile, @"everyone", FileSystemRights.FullControl, AccessControlType.Allow);
                    File.SetAttributes(targetFile, FileAttributes.Normal);
                }
                else
                {
                    if (!File.Exists(targetFile))
                    {
                        File.Copy(sourceFile, targetFile, true);
                        AddFileSecurity(targetFile, @"everyone", FileSystemRights.FullControl, AccessControlType.Allow);
                        File.SetAttributes(targetFile, FileAttributes.Normal);
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(@"复制文件出现错误：" + e.Message);
            }
        }

        /// <summary>
        /// 写入前台XML文件
        /// </summary>
        public void DoXMLSave()
        {
            // Asks the page to run its DoSave function; callers run this before SavePocFile or
            // SaveAsPocFile so whatever DoSave writes is in place before the process folder is
            // zipped.
            ProcessBrowser = webBrowser;
            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("DoSave");
            }
        }

        /// <summary>
        /// 写入XML文件
        /// </summary>
        public void WriteXmlFile(string content, string fileName)
        {
            // The path is relative to applictionPath; Encoding.UTF8 writes a byte-order mark, and
            // errors only show a message.
            try
            {
                fileName = this.applictionPath + fileName;
                File.WriteAllText(fileName, content, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 保存流程标题
        /// </summary>
        public void SaveProcessTitle(string fileName, string title)
        {
            // Sets the text of the first processTitle under Process in the given graph; a graph
            // without that node is left unsaved and unchanged.
            try
            {
                fileName = this.applictionPath + fileName;
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);
                XmlNode root = xmlDoc.SelectSingleNode("/mxGraphModel/root/Process/processTitle");
                if (root == null) return;
                root.InnerText = title;//修改特定节点的值
                xmlDoc.Save(fileName);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every .xml in the process folder whose name starts with the given text,
        /// ordinally: prefix "2.1" removes 2.1.xml and 2.1.3.xml but also 2.10.xml. A file that
        /// cannot be deleted shows a message and the loop continues.
        /// </summary>
        public void DeleteXmlFilesBySearchStr(string fileSearchStr)
        {
            try
            {
                string proDir = PathDic["ExchangeProcess"];
                string[] oldXmlFiles = Directory.GetFiles(this.applictionPath + proDir, "*.xml");
                foreach (string file in oldXmlFiles)
                {
                    string fileName = Path.GetFileName(file);
                    if (fileName != null && fileName.IndexOf(fileSearchStr, StringComparison.Ordinal) == 0)
                    {
                        DeleteFile(file);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Renames each .xml whose name starts with the old prefix by swapping in the new one,
        /// deleting any file already at the new name: old "2.1", new "2.4" turns 2.1.3.xml into
        /// 2.4.3.xml. There is no try, so a failing move leaves the method with an exception.
        /// </summary>
        public void AfterChangeCellIndex(string fileSearchStr, string newFileStr)
        {
            string proDir = PathDic["ExchangeProcess"];
            string[] oldXmlFiles = Directory.GetFiles(this.applictionPath + proDir, "*.xml");
            foreach (string file in oldXmlFiles)
            {
                string fileName = Path.GetFileName(file);
                if (fileName != null && fileName.IndexOf(fileSearchStr, StringComparison.Ordinal) == 0)
                {
                    //这里将根据改变序号的信息，自动修改指定的文件名及子级相关文件名
                    //老文件名fileSearchStr  和fileName的正则替换，用newFileStr
                    //如果新文件名已经存在，则覆盖选择
                    string newFile = this.applictionPath + proDir + "\\" + newFileStr + fileName.Substring(fileSearchStr.Length);
                    if (File.Exists(newFile))
                    {
                        File.Delete(newFile);
                    }
                    File.Move(file, newFile);
                }
            }


        }

        /// <summary>
        /// Renumbers sibling graphs given matching comma-separated lists of old and new indexes,
        /// pairing them by position. Every match is first moved to its new name plus ".bak" and all
        /// .bak files are renamed back afterwards; File.Move throws when the destination exists, so
        /// this lets a swap such as 1→2 and 2→1 go through without one file overwriting the other.
        /// </summary>
        public void AfterAutoSerialNum(string oldIndexNos, string newIndexNos, string currentProcessFile)
        {
            string proDir = PathDic["ExchangeProcess"];
            var oldIndexArray = oldIndexNos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var newIndexArray = newIndexNos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Cuts "xml" and keeps the dot: "0.xml" becomes "0." for the root, and "2.xml" becomes
            // "2.", the prefix shared by its children.
            var currenttFileWithoutExt = currentProcessFile.Remove(currentProcessFile.Length - 3);
            if (currenttFileWithoutExt == "0.")
            {
                // At the root, old indexes are matched against the start of every graph file name,
                // so index "1" matches 1.xml and 1.3.xml, and also 10.xml.
                var files = Directory.GetFiles(this.applictionPath + proDir, "*.xml").ToList();
                for (int i = 0; i < oldIndexArray.Length; i++)
                {
                    List<string> found = files.FindAll(filePath =>
                    {
                        string file = Path.GetFileName(filePath);
                        return file != null && file.IndexOf(oldIndexArray[i], StringComparison.Ordinal) == 0;
                    });
                    foreach (string file in found)
                    {
                        string fileName = Path.GetFileName(file);
                        if (fileName != null)
                        {
                            string newFile = this.applictionPath + proDir + "\\" + newIndexArray[i] + fileName.Substring(oldIndexArray[i].Length) + ".bak";
                            File.Move(file, newFile);
                        }
                    }
                }
            }
            else
            {
                // Below the root, only the current graph's children are searched: for "2.xml", old
                // "1,2" and new "2,1" move 2.1.xml and 2.1.5.xml to 2.2.xml.bak and 2.2.5.xml.bak,
                // and 2.2.xml to 2.1.xml.bak.
                var files = Directory.GetFiles(this.applictionPath + proDir, currenttFileWithoutExt + "*.xml").ToList();
                for (int i = 0; i < oldIndexArray.Length; i++)
                {
                    List<string> found = files.FindAll(filePath =>
                    {
                        string file = Path.GetFileName(filePath);
                        return file != null && file.IndexOf((currenttFileWithoutExt + oldIndexArray[i]), StringComparison.Ordinal) == 0;
                    });
                    foreach (string file in found)
                    {
                        string fileName = Path.GetFileName(file);
                        if (fileName != null)
                        {
                            string newFile = this.applictionPath + proDir + "\\" + currenttFileWithoutExt + newIndexArray[i] + fileName.Substring((currenttFileWithoutExt + oldIndexArray[i]).Length) + ".bak";
                            File.Move(file, newFile);
                        }
                    }
                }
            }
            // Second phase: every staged file loses its ".bak" and takes its final name.
            var bakFiles = Directory.GetFiles(this.applictionPath + proDir, "*.bak");

            foreach (string file in bakFiles)
            {
                File.Move(file, file.Replace(".bak", ""));
            }
        }

        /// <summary>
        /// 读取文件夹内文件
        /// </summary>
        public void InitDocSelectGrid(string folder)
        {
            // Sends the page the names of the files directly inside a folder relative to
            // applictionPath, joined by ":", for example "a.doc:b.pdf"; a missing or empty folder
            // means the page is not called at all.
            folder = this.applictionPath + folder;
            if (!Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            if (files.Length == 0)
                return;
            string retFileStr = "";
            for (int i = 0; i < files.Length; i++)
            {
                retFileStr = retFileStr + Path.GetFileName(files[i]) + ":";
            }
            // Removes the trailing ":" left by the loop.
            retFileStr = retFileStr.Remove(retFileStr.Length - 1);

            ProcessBrowser = webBrowser;
            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("InitDocSelectGrid", new object[] { retFileStr });
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public void DeleteFiles(string dirPath)
        {
            // Unlike most helpers this takes an absolute path; only top-level files are deleted,
            // and each failure shows its own message while the loop continues.
            if (!Directory.Exists(dirPath))
                return;
            string[] files = Directory.GetFiles(dirPath);
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                   MessageBox.Show(@"删除失败："+ex.Message, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// 读取XML文档信息
        /// </summary>
        public string[] ReadXmlDocumentName(string xmlPath)
        {
            // Lists the attached documents of one graph as full paths in DocFiles that exist. Each
            // Task's documentNames is split on "<br />", its first part is skipped, and each later
            // part keeps the text after its first dot: "文档：<br />1.plan.doc<br />2.spec.pdf"
            // yields plan.doc and spec.pdf, while a part with no dot is used whole. The file is
            // loaded only when its extension is exactly lower-case "xml"; otherwise the empty
            // document has no root and the result is empty.
            var xmlDoc = new XDocument();
            var fileName = Path.GetFileName(xmlPath);
            var fileWithoutExt = Path.GetFileNameWithoutExtension(xmlPath);
            if (fileWithoutExt != null && (fileName != null && (fileName.Substring(fileWithoutExt.Length + 1) == "xml" && File.Exists(xmlPath))))
            {
                xmlDoc = XDocument.Load(xmlPath);
            }

            ArrayList referFiles = new ArrayList();
            string docFolder = this.applictionPath + "\\ExchangeData\\Process\\DocFiles\\";
            if (xmlDoc.Root != null)
            {
                XElement rootNode = xmlDoc.Element("mxGraphModel").Element("root");
                IEnumerable<XElement> proEles = rootNode.Elements("Task");
                foreach (XElement proElement in proEles)
                {
                    /* 处理文档信息  */
                    if (proElement.Attribute("documentNames") != null &&
                        ClearHTML(proElement.Attribute("documentNames").Value) != "文档：" &&
                        !String.IsNullOrEmpty(ClearHTML(proElement.Attribute("documentNames").Value)))
                    {
                        var documentInfo = proElement.Attribute("documentNames").Value.Split(new string[] { "<br />" },
                                                                                             StringSplitOptions.
                                                                                                 RemoveEmptyEntries);
                        int infoLength = documentInfo.Length;

                        for (int j = 1; j < infoLength; j++)
                        {
                            var tempStr = documentInfo[j];
                            if (File.Exists(docFolder + tempStr.Substring(tempStr.IndexOf(".", StringComparison.Ordinal)+1)))
                                referFiles.Add(docFolder + tempStr.Substring(tempStr.IndexOf(".", StringComparison.Ordinal)+1));
                        }

                    }

                }
            }
            // Copies the collected paths into a string array of the same order for callers using
            // LINQ on the result.
            string[] exprotFiles = new string[referFiles.Count];
            for (int i = 0;i < referFiles.Count;i++)
            {
                exprotFiles.SetValue(referFiles[i],i);
            }
            return exprotFiles;
        }

        /// <summary>
        /// 去除HTML有效字符串
        /// </summary>
        public string ClearHTML(string htmlstring)
        {
            return TextHelper.ClearHTML(htmlstring);
        }

        /// <summary>
        /// 弹出提示向导
        /// </summary>
        public void GuidePrompt()
        {
            // Shows the guide in its first-run form when PromptAgain in PrConfig.xml reads "true"
            // after trimming, in any letter case; a missing node does nothing, while a missing
            // file throws to the caller.
            string optionsXmlFile = this.applictionPath + "\\PrConfig.xml";
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(optionsXmlFile);
            XmlNode node = xmlDoc.SelectSingleNode("/root/ObrezoConfig/PromptAgain");
            if(node == null) return;
            string prompt = node.InnerText.Trim().ToLower();
            if (prompt == "true")
            {
                var processGuide = new ProcessGuideForm(true);
                processGuide.ShowDialog();

            }
        }

        /// <summary>
        /// Compares the page's content with the graph file on disk as exact strings; on any
        /// difference it sets the edit mark and refreshes the title. ReadAllText drops the
        /// byte-order mark that WriteXmlFile writes, so a file written from identical content
        /// compares equal.
        /// </summary>
        public void ChkProcessEdited(string content, string fileName)
        {
            fileName = this.applictionPath + fileName;
            string fileContent = File.ReadAllText(fileName, Encoding.UTF8);
            bool isEdited = fileContent != content;
            if (isEdited == false)
            {

                return;
            }
            //设置编辑标志
            SetCurrentPocFileEdited();
            InitFormTitle();

        }
        /// <summary>
        /// Bare name of the current .poc: text after the last backslash up to the first dot, so
        /// "D:\work\flow.v2.poc *" gives "flow"; a stored path with no backslash or no dot gives
        /// "".
        /// </summary>
        public string GetCurrentPocFileName()
        {
            string retFileName = "";
            string pocFilePath = this.applictionPath + "\\currentFile.txt";
            if (!File.Exists(pocFilePath))
            {
                return retFileName;
            }
            string pocFileName = File.ReadAllText(pocFilePath).Trim();
            if (pocFileName.IndexOf("\\") <= -1 || pocFileName.IndexOf(".") <= -1)
            {
                return retFileName;
            }
            int index1 = pocFileName.LastIndexOf("\\", StringComparison.Ordinal);
            pocFileName = pocFileName.Substring(index1 + 1);
            int index2 = pocFileName.IndexOf(".", StringComparison.Ordinal);
            retFileName = pocFileName.Substring(0, index2);

            return retFileName;
        }

        /// <summary>
        /// 初始化即时标题
        /// </summary>
        public void InitFormTitle()
        {
            // The stored text is shown as read, so an edited file appears as "Product - [D:\a.poc
            // *]", and with no file only the product name shows.
            this.Text = string.IsNullOrEmpty(CurrentPocFilePath(false)) ? this.AssemblyProduct : this.AssemblyProduct + @" - [" + CurrentPocFilePath(false) + "]";
        }

        /// <summary>
        /// 修改文件/夹访问权限
        /// </summary>
        /// <param name="fileName">修改路径</param>
        /// <param name="account">特定用户名</param>
        /// <param name="rights">规则：可读、可写、疯狂模式</param>
        /// <param name="controlType">权限类型：开放</param>
        public static void AddFileSecurity(string fileName, string account, FileSystemRights rights, AccessControlType controlType)
        {
            // Reads the file's ACL, adds an allow or deny rule for the account and writes the ACL
            // back.
            var fileSecurity = File.GetAccessControl(fileName);
            fileSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            // 设置访问权限
            File.SetAccessControl(fileName, fileSecurity);
        }
        /// <summary>
        /// 获取当前打开的pocFile文件路径
        /// </summary>
        private string CurrentPocFilePath(bool removeStar)
        {
            // Returns the stored .poc path, or "" when currentFile.txt is missing. A read-only
            // flag is cleared and Everyone is granted full control first; the test works on the
            // attributes' ToString, which for example reads "ReadOnly, Archive".
            string pocFilePath = this.applictionPath + "\\currentFile.txt";
            if (File.Exists(pocFilePath))
            {
                //判断流程是否修改，没有修改，不提示，已经修改
                string fileStatus = File.GetAttributes(pocFilePath).ToString();
                if (fileStatus.IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
                {
                    File.SetAttributes(pocFilePath, FileAttributes.Normal);
                    AddFileSecurity(pocFilePath, @"everyone", FileSystemRights.FullControl, AccessControlType.Allow);
                }
                string pocPath = File.ReadAllText(pocFilePath).Trim();
                if (!removeStar) return pocPath;
                // Removes the last two characters, the space and the star, so "D:\a.poc *" becomes
                // "D:\a.poc".
                if (pocPath.LastIndexOf("*", StringComparison.Ordinal) == pocPath.Length - 1)
                {
                    pocPath = pocPath.Remove(pocPath.Length - 2);
                }
                return pocPath;
            }
            return "";
        }
        /// <summary>
        /// 保存或更新当前的pocFile文件路径
        /// </summary>
        public void SaveCurrentPocFilePath(string currentPocFilePath)
        {
            // Overwrites currentFile.txt with the path as UTF-8; an empty string means no file is
            // open, and the write fires the watcher that updates the title.
            using (var fs = new FileStream(this.applictionPath + "\\currentFile.txt", FileMode.Create))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(currentPocFilePath);
                }
            }
        }

        /// <summary>
        /// 设置编辑标志（便于提示）
        /// </summary>
        public void SetCurrentPocFileEdited()
        {
            // Appends " *" to the stored path to mark unsaved changes; currentFile.txt is created
            // when missing and made writable. Nothing is written when no path is stored or the
            // mark is already there, so repeated calls leave a single star.
            string pocFilePath = this.applictionPath + "\\currentFile.txt";
            //当前文件不存在
            if (!File.Exists(pocFilePath))
            {
                var fs = new FileStream(pocFilePath, FileMode.CreateNew);
                var sw = new StreamWriter(fs);
                sw.Flush();
                sw.Close();
            }
            //文件是只读的话， 改成可读写权限
            string fileStatus = File.GetAttributes(pocFilePath).ToString();
            if (fileStatus.IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
            {
                File.SetAttributes(pocFilePath, FileAttributes.Normal);
            }

            string pocPath = File.ReadAllText(pocFilePath, Encoding.UTF8).Trim();

            // An empty path means the process was never saved to a .poc, so there is nothing to
            // mark.
            if (string.IsNullOrEmpty(pocPath) || pocPath.LastIndexOf("*", StringComparison.Ordinal) == pocPath.Length - 1)
            {
                return;
            }
            else
            {
                pocPath = pocPath + " *";
                using (var fs = new FileStream(pocFilePath, FileMode.Create))
                {
                    using (var sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sw.Write(pocPath);
                    }
                }
            }
        }
        /// <summary>
        /// 重置编辑标志
        /// </summary>
        public void SetCurrentPocFileSaved()
        {
            // Removes the " *" mark and tells the page through ResetSaveFlag; with no stored path
            // only the page is told, and with an unmarked path nothing happens.
            // DeleteFileReadOnlyAttributes throws if currentFile.txt is missing, which InitDir
            // guards against by creating it.
            string pocFilePath = this.applictionPath + "\\currentFile.txt";
            DeleteFileReadOnlyAttributes(pocFilePath);
            string pocPath = File.ReadAllText(pocFilePath, Encoding.UTF8).Trim();


            if (string.IsNullOrEmpty(pocPath))
            {
                if (webBrowser.Document != null)
                {
                    webBrowser.Document.InvokeScript("ResetSaveFlag");
                }
                return;
            }
            else if (pocPath.LastIndexOf("*", StringComparison.Ordinal) == pocPath.Length - 1)
            {
                // Drops the space and star: "D:\a.poc *" becomes "D:\a.poc".
                pocPath = pocPath.Remove(pocPath.Length - 2);
                using (var fs = new FileStream(pocFilePath, FileMode.Create))
                {
                    using (var sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        sw.Write(pocPath);
                    }
                }
                if (webBrowser.Document != null)
                {
                    webBrowser.Document.InvokeScript("ResetSaveFlag");
                }
            }
        }

        /// <summary>
        /// 增加用户权限配置
        /// </summary>
        public void SaveRolesFilePath(string roleName)
        {
            // Appends one role to Roles.txt, separated by "||"; an empty name is ignored and a
            // name already present is appended again.
            string existRoleNames = String.Empty;
            if (String.IsNullOrEmpty(roleName))
                return;
            if (File.Exists(this.applictionPath + "\\Roles.txt"))
            {
                existRoleNames = File.ReadAllText(this.applictionPath + "\\Roles.txt").Trim();
            }
            using (var fs = new FileStream(this.applictionPath + "\\Roles.txt", FileMode.Create))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(String.IsNullOrEmpty(existRoleNames) ? roleName : existRoleNames + "||" + roleName);
                }
            }
        }

        /// <summary>
        /// 删除文件中指定角色名
        /// </summary>
        public void RemoveRolesFromFile(string roleNames)
        {
            // Removes each "||"-separated name once; List.Remove drops only the first occurrence,
            // so with "A||B||A" removing "A" leaves "B||A", and names not present are ignored.
            if (String.IsNullOrEmpty(roleNames))
                return;
            if (!File.Exists(this.applictionPath + "\\Roles.txt"))
            {
                return;
            }
            string existRoleNames = File.ReadAllText(this.applictionPath + "\\Roles.txt").Trim();
            List<string> existRoles = existRoleNames.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var roleNameArray = roleNames.Split(new string[]{"||"},StringSplitOptions.RemoveEmptyEntries);
            foreach (string roleName in roleNameArray)
            {
                existRoles.Remove(roleName);
            }
            using (var fs = new FileStream(this.applictionPath + "\\Roles.txt", FileMode.Create))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(string.Join("||", existRoles));
                }
            }
           
        }

        /// <summary>
        /// 初始化用户权限配置
        /// </summary>
        public void InitRolesFromFile()
        {
            // Passes the raw, untrimmed file text to the page's InitRolesFromFile, or "" when
            // Roles.txt is missing.
            string roleNames = String.Empty;
            if (File.Exists(this.applictionPath + "\\Roles.txt"))
            {
                roleNames = File.ReadAllText(this.applictionPath + "\\Roles.txt");
            }
            ProcessBrowser = webBrowser;
            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("InitRolesFromFile", new object[] { roleNames });
            }
        }

        private void lblQQ_Click(object sender, EventArgs e)
        {
            // The code is looked up again on each click, so edits to Options.xml apply without
            // restarting.
            string sQQCode = GetQqCode();
            ProcessBrowser = webBrowser;
            if (ProcessBrowser.Document != null)
            {
                ProcessBrowser.Document.InvokeScript("sendQQMessage", new object[]{ sQQCode });
            }
        }

        /// <summary>
        /// Reads the value attribute of /root/QQCode from Options.xml; any failure, including a
        /// missing file, node or attribute, keeps the built-in default.
        /// </summary>
        private string GetQqCode()
        {
            var sQQCode = "123456789";
            try
            {
                var qqCodeXml = new XmlDocument();
                qqCodeXml.Load(this.applictionPath + "\\Options.xml");
                XmlNode node = qqCodeXml.SelectSingleNode("/root/QQCode");
                if (node != null && node.Attributes != null) sQQCode = node.Attributes["value"].Value;
            }
            catch (Exception)
            {
                ;
            }
            return sQQCode;
        }
        /// <summary>
        /// 获取最近的POC文件列表
        /// </summary>
        List<string> GetRecentFilesList()
        {
            // Paths split on "||" with empty parts dropped, oldest first; a missing file gives an
            // empty list, never null.
            List<string> retFileList;
            if (File.Exists(this.applictionPath + "\\recentlyFile.txt"))
            {
               string fileContent = File.ReadAllText(this.applictionPath + "\\recentlyFile.txt").Trim();
                retFileList = fileContent.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                return retFileList;
            }
            return new List<string>();

        }
        /// <summary>
        /// 写入最近导入的POC文件
        /// </summary>
        void AddRecentFile(string path)
        {
            // Keeps at most ten paths with the newest last: a known path moves to the end, and
            // with ten already stored the oldest is dropped. Matching is exact and case-sensitive,
            // so "D:\A.poc" and "d:\a.poc" are kept as two entries.
            var fileList = GetRecentFilesList();
            if (fileList.Contains(path))
            {
                fileList.Remove(path);
                fileList.Add(path);
            }
            else if (fileList.Count >= 10)
            {
                fileList.RemoveAt(0);
                fileList.Add(path);
            }
            else
            {
                fileList.Add(path);
            }
            using (var fs = new FileStream(this.applictionPath + "\\recentlyFile.txt", FileMode.Create))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(string.Join("||", fileList));
                }
            }
            // Rebuilds the submenu so the new order shows at once.
            InitRecentMenu();
        }
        /// <summary>
        /// 从历史记录里面移除文件路径
        /// </summary>
        void RemoveRecentFile(string path)
        {
            // Removes a path and rebuilds the submenu; an unknown path leaves the file untouched.
            var fileList = GetRecentFilesList();
            if (!fileList.Contains(path))
                return;
            fileList.Remove(path);
            using (var fs = new FileStream(this.applictionPath + "\\recentlyFile.txt", FileMode.Create))
            {
                using (var sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(string.Join("||", fileList));
                }
            }
            InitRecentMenu();
        }
        /// <summary>
        /// 初始化最近文件菜单
        /// </summary>
        void InitRecentMenu()
        {
            // Builds the submenu newest first, numbered from 1, with each item's Tag holding its
            // full path: stored [a, b, c] shows "1 c", "2 b", "3 a".
            var fileList = GetRecentFilesList();
            //菜单初始化
            this.RecentToolStripMenuItem.DropDownItems.Clear();
            //最近打开的文件
            if (fileList == null)
                return;
            for (int i = fileList.Count - 1; i >= 0; i--)
            {
                this.RecentToolStripMenuItem.DropDownItems.Add((fileList.Count - i) + " " + fileList[i], null,
                                                                 OpenRecentFile).Tag = fileList[i];
            }
        }
        /// <summary>
        /// 打开最近文件
        /// </summary>
        void OpenRecentFile(object sender, EventArgs e)
        {
            // A path that no longer exists is reported and removed from the list; otherwise the
            // user is asked whether to save before OpenNewPOCFile replaces the working set, and
            // Cancel stops.
            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
            {
                return;
            }
            string path = item.Tag as string;
            if (!File.Exists(path))
            {
                MessageBox.Show("文件不存在", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RemoveRecentFile(path);
                return;
            }
            var res = MessageBox.Show(@"打开新的流程前，是否先保存当前流程信息到POC文件？", @"警告", MessageBoxButtons.YesNoCancel);
            switch (res)
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.Yes:
                    DoXMLSave();
                    SavePocFile(); //自动保存POC
                    OpenNewPOCFile(path);
                    break;
                default:
                    OpenNewPOCFile(path);
                    break;
            }
           
        }

        /// <summary>
        /// 监控当前POC文件
        /// </summary>
        void CurrentPocFileWatch()
        {

            // Watches only files named currentFile.txt under the application folder, subfolders
            // included, so any write to it re-renders the title.
            var currentPocFileWatcher = new FileSystemWatcher();
            currentPocFileWatcher.Path = applictionPath;
            /* Only watch currentFile. */
            currentPocFileWatcher.Filter = "currentFile.txt";
            // Begin watching.
            currentPocFileWatcher.EnableRaisingEvents = true;
            currentPocFileWatcher.IncludeSubdirectories = true;
            // Add event handlers.
            currentPocFileWatcher.Changed += new FileSystemEventHandler(currentPocFileWatcher_Changed);

        }

        // Define the event handlers. 
        public void currentPocFileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Runs on a thread-pool thread: it waits half a second so the writer can finish, reads
            // the file, then uses Invoke to set the title on the UI thread; Changed may fire more
            // than once for one write.
            Thread.Sleep(500);
            this.Invoke(new Action<string>(ChangeFormTitle),File.ReadAllText(e.FullPath));

        }

        void ChangeFormTitle(string currentPocFile)
        {
            // Same title rule as InitFormTitle, but fed the text just read from the file.
            this.Text = string.IsNullOrEmpty(currentPocFile) ? this.AssemblyProduct : this.AssemblyProduct + @" - [" + currentPocFile + "]";
        }
        #endregion
        #region 文档操作
        /// <summary>
        /// An existing file gets Normal attributes; a missing one is created empty, and errors only
        /// show a message.
        /// </summary>
        private void ChkFileExist(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    SetFileAttribute(filePath);
                    return;
                }
                using (StreamWriter sw = File.CreateText(filePath))
                {
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Path is relative to applictionPath; the trailing backslash is trimmed before the check,
        /// a missing folder is created, and an existing one has its attributes reset.
        /// </summary>
        public void ChkFolderExist(string folder)
        {
            folder = this.applictionPath + folder;
            folder = folder.TrimEnd('\\');
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
                return;
            }
            SetFileAttribute(folder);
        }

        /// <summary>
        /// Creates a folder relative to applictionPath when missing.
        /// </summary>
        public void CreateFolder(string folder)
        {
            folder = this.applictionPath + folder;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// Public version taking a path relative to applictionPath; the private two-argument
        /// overload takes an absolute path and shows its own error.
        /// </summary>
        public void DeleteFolder(string folder)
        {
            folder = this.applictionPath + folder;
            if (Directory.Exists(folder))
            {
                DeleteFolder(folder, true);
            }
        }
        /// <summary>
        /// Clears read-only then deletes, returning false after showing the error; callers use
        /// Any(file =&gt; !DeleteFile(file)) to stop at the first failure. A missing file also
        /// returns false, because reading its attributes throws.
        /// </summary>
        private bool DeleteFile(string filePath)
        {
            try
            {
                DeleteFileReadOnlyAttributes(filePath);
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + "请先关闭该文档或解除对该文件的占用，再重试！");
                return false;
            }
        }
        /// <summary>
        /// Deletes an absolute folder, recursively when asked; false after showing the error.
        /// </summary>
        private bool DeleteFolder(string folderPath, bool recursive)
        {
            try
            {
                Directory.Delete(folderPath, recursive);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + "请先关闭该文档或解除对该文件的占用，再重试！");
                return false;
            }
          
        }
        private void DeleteFileReadOnlyAttributes(string filePath)
        {
            // Normal replaces all attributes, so hidden or archive flags are cleared together with
            // read-only; a missing path throws from GetAttributes.
            if ((File.GetAttributes(filePath).ToString().IndexOf("ReadOnly", StringComparison.Ordinal)) != -1)
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
            }
        }

        public void SetFileAttribute(string path)
        {
            // Resets every attribute to Normal; it is also used on folders by ChkFolderExist.
            File.SetAttributes(path, FileAttributes.Normal);
        }

        /// <summary>
        /// Zips into tempForImport.poc first and then copies over the target, so a failure while
        /// compressing leaves an existing .poc unchanged. The temp file must exist for the
        /// attribute check, which InitDir ensures; any error shows a warning and returns false.
        /// </summary>
        private bool MyZipFile(string[] filenames, string name, int level)
        {
            try
            {
                string tempfile = this.applictionPath + "\\tempForImport.poc";
                DeleteFileReadOnlyAttributes(tempfile);
                ZipHelper.ZipFile(filenames, tempfile, level);
                File.Copy(tempfile, name, true);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }
        /// <summary>
        /// Unpacks a copy in tempForExport.poc rather than the chosen file; exceptions go to the
        /// caller, which reports the file as invalid.
        /// </summary>
        private void MyUnZipFile(string zipPath, string path)
        {
            //异常不在此处理，由调用者提示文件格式不合法
            string tempfile = this.applictionPath + "\\tempForExport.poc";
            DeleteFileReadOnlyAttributes(tempfile);
            File.Copy(zipPath, tempfile, true);
            ZipHelper.UnZip(tempfile, path);
        }
        /// <summary>
        /// The name arrives URL-encoded from the page, so "a%20b.doc" opens DocFiles\a b.doc;
        /// Process.Start opens it with its associated program, and a missing file shows a warning.
        /// </summary>
        public void OpenActivityDocument(string fileName)
        {
            fileName = this.applictionPath + PathDic["ExchangeProDoc"] + HttpUtility.UrlDecode(fileName);
            if (File.Exists(fileName))
            {
                Process.Start(fileName);
                return;
            }
            System.Windows.Forms.MessageBox.Show(@"文件【" + fileName + "]不存在！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
        #endregion

        /// <summary>
        /// 导出图片文件，isPrint是否打印
        /// </summary>
        public void ExportImage(string xml, string width, string height, string bg, string filename, string format, bool isPrint)
        {
            // Renders mxGraph drawing XML to a PNG of the given size with mxSaxOutputHandler on
            // mxGdiCanvas2D, saves it as export.png, then either prints it or offers it through
            // saveImageFile, whose FileOk handler copies export.png to the chosen name. Any null
            // argument ends in the failure message.
            string tempfile = Path.GetFullPath(this.applictionPath + "\\export.png");
            Image image = null;
            if (File.Exists(tempfile))
            {
                // The previous export.png is removed so a failed render cannot leave an old
                // picture for printing or saving.
                DeleteFileReadOnlyAttributes(tempfile);
                File.Delete(tempfile);
            }
            if (filename != null)
            {
                // filename and xml come URL-encoded from the page; both are decoded only when a
                // filename is given.
                filename = HttpUtility.UrlDecode(filename);
                xml = HttpUtility.UrlDecode(xml);
            }
            if (xml != null && width != null && height != null && bg != null && filename != null && format != null)
            {
                try
                {
                    // A background equal to mxConstants.NONE means no fill; otherwise
                    // ColorTranslator.FromHtml parses it, so "#FFFFFF" gives white.
                    Color? bgc = (bg == null || bg.Equals(mxConstants.NONE)) ? (Color?)null : ColorTranslator.FromHtml(bg);

                    // A non-numeric width or height throws here, the message shows, and image
                    // stays null, ending the method at the check below.
                    image = mxUtils.CreateImage(int.Parse(width), int.Parse(height), bgc);
                    Graphics g = Graphics.FromImage(image);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    mxSaxOutputHandler handler = new mxSaxOutputHandler(new mxGdiCanvas2D(g));
                    // If drawing fails after the image exists, the message shows and the partly
                    // drawn image is still saved.
                    handler.Read(new XmlTextReader(new StringReader(xml)));
                    g.Dispose();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(@"导出图片异常:" + ex.Message, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (image == null) return;

                if (filename.Length==0)
                {
                // Gives the save dialog a default name when the page sends an empty one.
                filename="未命名流程";
                }
                // Saved before branching because both paths read the file: PrintPage reloads
                // export.png for each page, and the save handler copies it.
                image.Save(tempfile, ImageFormat.Png);

                if (isPrint)
                {
                    PrintImage = image;
                    // The image is not disposed on this path; printProcess_EndPrint disposes
                    // PrintImage after the preview or print.
                    PrintProcessView();
                }
                else
                {
                    saveImageFile.Filter = @"*.png|";
                    saveImageFile.FileName = filename;//设置默认的文件名称
                    saveImageFile.ShowDialog();//弹出对话框                    
                    // The FileOk handler has already run inside ShowDialog, so the image can be
                    // released here.
                    image.Dispose();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"导出图片失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 导出word文档
        /// </summary>
        public void ExportWordDocument(string xmlFile, string xml, string width, string height)
        {
            // Renders the graph for a Word document into TempFiles under the lower-cased graph
            // name, so "2.1.XML" becomes "2.1.png", without a background.
            // WordExport.CreateWordDocument then returns the document path and the process name;
            // this also runs when the image step failed. A document that exists is offered through
            // saveWordFile, whose handler copies it out.
            string tempfile = Path.GetFullPath(this.applictionPath + PathDic["TempFiles"] + xmlFile.ToLower().Replace(".xml", "") + ".png");
            if (File.Exists(tempfile))
            {
                DeleteFileReadOnlyAttributes(tempfile);
                File.Delete(tempfile);
            }

            if (xml != null)
            {
                xml = HttpUtility.UrlDecode(xml);
            }

            if (xml != null && width != null && height != null)
            {
                using (Image image = mxUtils.CreateImage(int.Parse(width), int.Parse(height), null))
                {
                    try
                    {
                        // Drawing errors are ignored, so a partly drawn or blank picture is still
                        // saved.
                        Graphics g = Graphics.FromImage(image);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; mxSaxOutputHandler handler = new mxSaxOutputHandler(new mxGdiCanvas2D(g));
                        handler.Read(new XmlTextReader(new StringReader(xml)));
                    }
                    catch (Exception) { }

                    if (image != null)
                    {
                        image.Save(tempfile, ImageFormat.Png);
                        image.Dispose();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"导出图片失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.exportWordFilePath = WordExport.CreateWordDocument(xmlFile, tempfile, out processName);

            // Without a created document nothing is offered for saving.
            if (!File.Exists(exportWordFilePath))
            {
                return;
            }
            this.saveWordFile.Filter = @"*.doc|";
            this.saveWordFile.FileName = processName;//设置默认的文件名称
            this.saveWordFile.ShowDialog();//弹出对话框
        }
        #region 选项菜单
        private void 选项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options window gets RefreshBrowser so it can reload the page; it is modeless, so
            // editing goes on meanwhile.
            var optionsForm = new OptionsForm(RefreshBrowser);
            optionsForm.Show();
        }
        /// <summary>
        /// 刷新浏览器
        /// </summary>
        private void RefreshBrowser()
        {
            // Reloads the page through the shared static browser.
            webBrowser.Refresh();
        }
        #endregion

        #region 打印处理

        /// <summary>
        /// Tiles the image over A4 pages and shows a print preview. After the print dialog it takes
        /// the page size, swapped for landscape, works out how many pages the image spans across
        /// and down, and stores one placement rectangle per page. It reads the process title for
        /// the page header, then opens the preview, which drives printProcess_PrintPage; errors
        /// from the preview are swallowed.
        /// </summary>
        public void PrintProcessView()
        {
            var previewDialog = new PrintPreviewDialog();
            previewDialog.Document = printProcess;
            PrintPageIndex = 1;
            PaperSize paperSize = null;
            var dialog = new PrintDialog();
            dialog.Document = printProcess;
            // Keeps the last paper size named exactly "A4"; a printer with no such entry leaves
            // paperSize null.
            foreach (PaperSize size in dialog.Document.PrinterSettings.PaperSizes)
            {
                if (size.PaperName.Equals("A4"))
                {
                    paperSize = size;
                }
            }
            dialog.Document.DefaultPageSettings.PaperSize = paperSize;

            if (dialog.ShowDialog() != DialogResult.OK) return;

            // For A4 at 827×1169 hundredths of an inch, portrait gives an area of 827×1169 and
            // landscape 1169×827.
            bool landscape = dialog.Document.DefaultPageSettings.Landscape;
            PrintArea = new Rectangle();
            PrintArea.Width = landscape == false ? paperSize.Width : paperSize.Height;
            PrintArea.Height = landscape == false ? paperSize.Height : paperSize.Width;
            // Without an image from ExportImage, the last export.png is printed instead.
            if (PrintImage == null)
            {
                var tempfile = Path.GetFullPath(this.applictionPath + "\\export.png");
                if (File.Exists(tempfile))
                {
                    PrintImage = new Bitmap(tempfile);
                }
            }
            int xCount = 1;
            if (PrintImage.Width > PrintArea.Width)
            {
                // Image pixels are compared with page units directly: a 2000×1000 image on
                // portrait A4 needs ceil(2000/827) = 3 columns and 1 row, so PrintCount is 3.
                xCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(PrintImage.Width) / Convert.ToDouble(PrintArea.Width)));
            }
            int yCount = 1;
            if (PrintImage.Height > PrintArea.Height)
            {
                yCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(PrintImage.Height) / Convert.ToDouble(PrintArea.Height)));
            }
            PrintCount = xCount * yCount;

            //拆分图片转换P
            PrintAreaClipList = new List<Rectangle>();
            // Rectangle is a struct, so each Add stores a copy and later changes to clip do not
            // alter earlier pages.
            var clip = new Rectangle { Height = PrintImage.Height, Width = PrintImage.Width, X = 0,Y=0};

            //依次从PrintClip中取值分页打印
            for (int i = 1; i < xCount + 1; i++)
            {
                for (int j = 1; j < yCount + 1; j++)
                {
                    // The first page only centres a dimension smaller than the page and otherwise
                    // keeps offset 0; PrintPageIndex is always 1 here, since it was reset above.
                    if (i == 1 && j == 1 && PrintPageIndex == 1)//以左上角作为起点
                    {
                        if (PrintImage.Width < PrintArea.Width)
                            clip.X = Convert.ToInt32((PrintArea.Width - PrintImage.Width) / 2.0);
                        if (PrintImage.Height < PrintArea.Height)
                            clip.Y = Convert.ToInt32((PrintArea.Height - PrintImage.Height) / 2.0);
                    }
                    else
                    {
                        // Later pages also centre small dimensions, otherwise shift the image left
                        // one page width per column and up one page height per row. In the
                        // 2000×1000 example, columns give X = 0, -827, -1654, and Y is
                        // (1169-1000)/2 = 84.5, which Convert.ToInt32 rounds to even as 84.
                        if (PrintImage.Width < PrintArea.Width)
                            clip.X = Convert.ToInt32((PrintArea.Width - PrintImage.Width) / 2.0);
                        else
                            clip.X = -(PrintArea.Width * (i - 1));
                        if (PrintImage.Height < PrintArea.Height)
                            clip.Y = Convert.ToInt32((PrintArea.Height - PrintImage.Height) / 2.0);
                        else
                            clip.Y = -(PrintArea.Height * (j - 1));
                    }
                    // Columns are the outer loop, so pages run down each column before moving
                    // right.
                    PrintAreaClipList.Add(clip);

                }
            }
            // The header title always comes from the root graph, whichever graph was exported.
            var first0XmlFile = new FileInfo(this.applictionPath + PathDic["ExchangeProcess"] + "\\0.xml");
            var xmlDoc = XDocument.Load(first0XmlFile.FullName);
            XElement modelElement = xmlDoc.Element("mxGraphModel");
            if (modelElement != null)
            {
                XElement rootElement = modelElement.Element("root");
                if (rootElement != null)
                {
                    XElement processElement = rootElement.Element("Process");
                    if (processElement != null)
                        foreach (XElement ele in processElement.Elements("processTitle"))
                        {
                            processName = ele.Value.Replace("\n", "").TrimStart().TrimEnd();
                        }
                }
            }
            try
            {
                previewDialog.ShowDialog();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Draws one page: export.png is reloaded, the rectangle for PrintPageIndex is picked, the
        /// image is drawn unscaled at that offset and clipped, and for multi-page jobs a title with
        /// the page number goes top left and "当前第N页" near the bottom centre. It then advances the
        /// page or ends the job.
        /// </summary>
        private void printProcess_PrintPage(object sender, PrintPageEventArgs e)
        {
            Image image = null;
            var tempfile = Path.GetFullPath(this.applictionPath + "\\export.png");
            if (File.Exists(tempfile))
            {
                // Reading export.png rather than PrintImage lets pages still render after EndPrint
                // has disposed PrintImage at the end of the preview, for example when printing
                // from the preview window.
                image = new Bitmap(tempfile);
            }
            var usablePrintAreaClip = new Rectangle();
            for (int i = 0; i < PrintAreaClipList.Count; i++)
            {
                if (PrintPageIndex == (i + 1))
                {
                    usablePrintAreaClip = PrintAreaClipList[i];
                }
            }
            if (PrintCount > 1)
            {
                e.Graphics.DrawString(processName + PrintPageIndex, new Font("微软雅黑", 12, FontStyle.Regular),
                                      Brushes.Black, 10, 10);
                e.Graphics.DrawString("当前第" + PrintPageIndex + "页", new Font("微软雅黑", 12, FontStyle.Regular),
                                          Brushes.Black, Convert.ToInt32(PrintArea.Width / 2.0) - 30, PrintArea.Height - 40);
            }
            e.Graphics.DrawImageUnscaledAndClipped(image, usablePrintAreaClip);
            // HasMorePages false ends the job after the last tile; otherwise the index moves on
            // for the next PrintPage call.
            if (PrintPageIndex == PrintCount)
                e.HasMorePages = false;
            else
            {
                e.HasMorePages = true;
                PrintPageIndex++;//页数自动加1
            }
            if (image != null)
                image.Dispose();
        }

        /// <summary>
        /// 打印结束后触发事件
        /// </summary>
        private void printProcess_EndPrint(object sender, PrintEventArgs e)
        {
            // Runs at the end of the preview as well as of printing; resetting the index makes the
            // next run start from page 1.
            PrintImage.Dispose();
            PrintPageIndex = 1;
        }

        #endregion

        private void 提示向导ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the guide in its menu form, not the first-run form GuidePrompt uses, and waits
            // for it to close.
            var processGuide = new ProcessGuideForm(false);
            processGuide.ShowDialog();
        }

        #region "文件" 菜单

        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page writes its graph first, then the user picks a new .poc name.
            DoXMLSave();
            SaveAsPocFile();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same order as Save As, but writes to the current path, or falls back to Save As when
            // none is stored.
            DoXMLSave();
            SavePocFile();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves before the form goes.
            Close();
        }
        #endregion
        #region "帮助" 菜单

        private void 产品培训ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens "<product>产品培训.ppt" in the application folder with POWERPNT.EXE; the
                // doubled backslash still resolves to the same file, and a start failure shows the
                // not-found warning.
                Process.Start("POWERPNT.EXE", "\"" + this.applictionPath + "\\\\" + this.AssemblyProduct + "产品培训.ppt" + "\"");
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("在当前系统中找不到Microsoft PowerPoint", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void 使用手册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address opens it in the default browser.
            Process.Start("http://bbs.forum.example");
        }

        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var aboutus = new AboutUs();
            // Modeless, so the main form stays usable.
            aboutus.Show();
        }


        #endregion

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// 导出图片文件到本地路径
        /// </summary>
        private void saveImageFile_FileOk(object sender, CancelEventArgs e)
        {
            // Copies export.png to the chosen name, adding ".png" when the name contains no ".png"
            // anywhere (case-sensitive), and asks before replacing an existing file. An empty name
            // only warns and carries on. The temp file is deleted after a copy, so saving the same
            // export a second time reports failure.
            var fileDialog = (SaveFileDialog)sender;
            string exportFileName = String.Empty;
            var tempfile = this.applictionPath + "\\export.png";
            if (String.IsNullOrEmpty(fileDialog.FileName))
            {
                System.Windows.Forms.MessageBox.Show(@"请选择图片保存路径！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (fileDialog.FileName.IndexOf(".png", StringComparison.Ordinal) < 0)
            {
                exportFileName = fileDialog.FileName + ".png";
            }
            else
            {
                exportFileName = fileDialog.FileName;
            }
            if (File.Exists(tempfile))
            {
                if (File.Exists(exportFileName))
                {
                    DialogResult res = System.Windows.Forms.MessageBox.Show(@"图片已存在，是否覆盖？", @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (res == DialogResult.Yes)
                    {
                        File.Delete(exportFileName);
                        File.Copy(tempfile, exportFileName);
                        File.Delete(tempfile);
                        System.Windows.Forms.MessageBox.Show(@"保存图片成功！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    File.Copy(tempfile, exportFileName);
                    File.Delete(tempfile);
                    System.Windows.Forms.MessageBox.Show(@"保存图片成功！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"保存图片失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void ExportSVG(string xml, string filename)
        { }
        /// <summary>
        /// 导出word文件到本地路径
        /// </summary>
        private void saveWordFile_FileOk(object sender, CancelEventArgs e)
        {
            // Copies the generated Word file to the chosen name, adding ".doc" when the name
            // contains none, deletes the generated file and closes the page's ProcessReleaseInner
            // window. An existing target is recognised by the text "已经存在" in the exception message
            // and the user is asked to overwrite; any other message is shown as is.
            string wordFile;
            ProcessBrowser = webBrowser;
            if (saveWordFile.FileName.IndexOf(".doc") < 0)
            {
                wordFile = saveWordFile.FileName + ".doc";
            }
            else
            {
                wordFile = saveWordFile.FileName;
            }
            if (File.Exists(this.exportWordFilePath))
            {
                try
                {
                    // File.Copy without overwrite throws when the target exists, which leads into
                    // the overwrite question in the catch.
                    File.Copy(this.exportWordFilePath, wordFile);
                    File.Delete(this.exportWordFilePath);
                    ProcessBrowser.Document.InvokeScript("closeWindow", new object[] { "ProcessReleaseInner" });
                    System.Windows.Forms.MessageBox.Show("文档保存成功！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    if (ex.Message.LastIndexOf("已经存在") > 0)
                    {
                        var res = System.Windows.Forms.MessageBox.Show(@"文件已存在，是否覆盖？", @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (res == DialogResult.Yes)
                        {
                            File.Delete(wordFile);
                            File.Copy(this.exportWordFilePath, wordFile);
                            File.Delete(this.exportWordFilePath);
                            ProcessBrowser.Document.InvokeScript("closeWindow", new object[] { "ProcessReleaseInner" });
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, @"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("文档保存失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser.Refresh();
        }

        private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser.Navigate(this.applictionPath + "/basic.html");
            webBrowser.Refresh();
        }

        private void ProcessBrowser_Resize(object sender, EventArgs e)
        {
            // Records the form's outer size, not the browser's, whenever the browser is resized.
            ClientWidth = this.Width;
            ClientHeight = this.Height;
        }

        private void ProcessView_Activated(object sender, EventArgs e)
        {
            // Same record on activation, so the size is current after switching back to the
            // window.
            ClientWidth = this.Width;
            ClientHeight = this.Height;
        }
        private void 重置流程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads the page from the application folder.
            webBrowser.Refresh();
        }

        private void 粘贴VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other edit-menu handlers below, this forwards the command to the same-named
            // page function; Document is not checked for null.
            webBrowser.Document.InvokeScript("DoPaste");
        }
        private void 复制CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page function DoCopy handles copying inside the drawing.
            webBrowser.Document.InvokeScript("DoCopy");
        }

        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing is routed through the page, which can call ExportImage with isPrint true.
            webBrowser.Document.InvokeScript("DoPrint");
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page function DoDelete removes the selection in the drawing.
            webBrowser.Document.InvokeScript("DoDelete");
        }

        private void 后退一步ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page function DoOneStepBack, bound to Ctrl+Z.
            webBrowser.Document.InvokeScript("DoOneStepBack");
        }

        private void 前进一步YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page function DoAStepForward, bound to Ctrl+Y.
            webBrowser.Document.InvokeScript("DoAStepForward");
        }

        private void 导出图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page renders and calls back ExportImage, which offers the picture for saving.
            webBrowser.Document.InvokeScript("DoExportImage");
        }
        /// <summary>
        /// 示例目录
        /// </summary>
        private void 示例中心ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, so the main form waits until the demo list closes.
            var viewForm = new DemoFilesView();
            viewForm.ShowDialog();
        }

        public void GetDemoPocFiles()
        {}
        /// <summary>
        /// 读取本地文件的版本号
        /// </summary>
        private string GetAssemblyVersion(string name)
        {
            // Assembly.Load on the raw bytes reads the version without locking the .exe, but the
            // assembly stays loaded in this process; a file that is not a .NET assembly throws.
            var bytes = File.ReadAllBytes(name + ".exe");

            var assembly = Assembly.Load(bytes);
            return assembly.GetName().Version.ToString();
        }
        /// <summary>
        /// 读取本地文件的版本号
        /// </summary>
        public String AssemblyFileVersion()
        {
            // File version of the running assembly, or "" when it has no AssemblyFileVersion
            // attribute.
            Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((AssemblyFileVersionAttribute)attributes[0]).Version;
        }
        /// <summary>
        /// Product name of the running assembly, used in titles and messages, or "" when the
        /// attribute is absent.
        /// </summary>
        public string AssemblyProduct
        {
            get
            {
                Object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }

        }

        private void picQQ_Click(object sender, EventArgs e)
        {
        }

        private void ProcessView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close first has the page write its graph and then saves; with no stored path
            // SavePocFile opens the Save As dialog during closing.
            DoXMLSave();
            SavePocFile();
            // With res fixed at No, only the No case runs: the edit mark is cleared and closing
            // goes on.
            var res = DialogResult.No;
            var currentPocFile = CurrentPocFilePath(false);
            switch (res)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                case DialogResult.Yes:
                    DoXMLSave();
                    SavePocFile(); //自动保存POC
                    break;
                case DialogResult.No:
                    SetCurrentPocFileSaved();
                    break;
            }
        }

        private void ProcessView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the shared static browser once this form has closed.
            webBrowser.Dispose();
        }
    }
}
