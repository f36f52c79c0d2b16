/*
 * Turns a process model stored as mxGraphModel XML, plus an image of its diagram, into a Word
 * document using Aspose.Words. CreateWordDocument opens a template and starts a new-page section
 * after its content. It then writes a summary table, the scaled diagram and the per-activity
 * sections, fills the template's bookmarks, and saves the result under a file-safe form of the
 * process title. ExportAvtivityToWord writes the activity sections in IndexNo order and calls
 * GetRoleByAvtivityID to join the labels of the role tasks attached to each activity.
 * ExportProcessToWord writes the same summary table and diagram into a document and builder that
 * the caller supplies. Every writer appends at the shared DocumentBuilder cursor, so the output
 * follows the order of the calls.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Obrezo
{
    /// <summary>
    /// 模型导出为Word 文档
    /// </summary>
    public class WordExport
    {
        /// <summary>
        /// 创建Word 文档
        /// </summary>
        /// <param name="xmlName">xml名称</param>
        /// <param name="imageFile">文件名</param>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static string CreateWordDocument(string xmlName, string imageFile, out string processName)
        {
            // processName is an out parameter, so it must be assigned on every path; it first
            // holds the display title and is overwritten with the file-name form just before
            // saving.
            processName = string.Empty;
            var processTitle = string.Empty;
            var startUpPath = string.Empty;
            var processXmlPath = string.Empty;
            var templatePath = string.Empty;
            var newWordPath = string.Empty;

            #region 加载文件路径
            startUpPath = Application.StartupPath;
            // Both the requested XML and, for a child process, its parent's XML are read from this
            // one folder, so xmlName is a bare file name relative to it.
            processXmlPath = startUpPath + "\\ExchangeData\\Process"; //数据文件（xml）交换路径
            templatePath = startUpPath + "\\TempFiles\\WordTemp\\PrWordTemplate.doc"; //模板路径

            //加载xml文档
            var processDoc = new XmlDocument();
            // This file is the one later handed to ExportAvtivityToWord, so for a child process
            // the activity sections come from the child's own file, while the title comes from the
            // parent's file.
            processDoc.Load(processXmlPath + "\\" + xmlName);

            var doc = new Document(templatePath);     //文件模板 
            var builder = new DocumentBuilder(doc);   //文件内容（实际上是对doc模板的操作，对正文输出的话不必再新命名一个builder）
            // Writing starts after everything the template already holds; the section break puts
            // the generated body on a fresh page behind it.
            builder.MoveToDocumentEnd(); //指向文档结尾
            builder.InsertBreak(BreakType.SectionBreakNewPage); //插入分节符（新页）
            #endregion

            #region 加载数据
            var processFirstCodeNo = "";
            var childActivityXmlName = string.Empty;
            var childActivityXmlPath = string.Empty;
            var childActivityIndexNo = string.Empty;
            var processRemark = "";
            var childActivityDoc = new XmlDocument();
            var processChildCodeNo = "";
            string xpath;

            // Only names ending in .xml set a code and a title; any other name leaves
            // processChildCodeNo empty, so the code cell is blank and the saved file falls back to
            // the default name.
            if (xmlName.ToLower().EndsWith(".xml"))
            {
                processChildCodeNo = xmlName.ToLower().Replace(".xml", "");

                // "0.xml" is the main process and takes its title from its own
                // Process/processTitle node; any other code is a child whose title is the label of
                // a Task in the parent file.
                if (processChildCodeNo != "0")
                {
                    //child process
                    processFirstCodeNo = processChildCodeNo.LastIndexOf(".", StringComparison.Ordinal) > -1 ? processChildCodeNo.Substring(0, processChildCodeNo.LastIndexOf(".", StringComparison.Ordinal)) : "0";

                    childActivityXmlName = processFirstCodeNo + ".xml";
                    childActivityXmlPath = processXmlPath + "\\" + childActivityXmlName;
                    // The index is the part after the last dot: "3.2" gives "2", and a dotless "5"
                    // stays "5"; it must match the IndexNo attribute of a Task in the parent file.
                    childActivityIndexNo = processChildCodeNo.LastIndexOf(".", StringComparison.Ordinal) > -1 ? processChildCodeNo.Substring(processChildCodeNo.LastIndexOf(".", StringComparison.Ordinal) + 1) : processChildCodeNo;

                    childActivityDoc = new XmlDocument();
                    // Loading throws if the parent file is missing, so every child XML needs its
                    // parent file in the same folder.
                    childActivityDoc.Load(childActivityXmlPath);


                    xpath = string.Format("/mxGraphModel/root/Task[@IndexNo='{0}']", childActivityIndexNo);
                    var task = (XmlElement)childActivityDoc.SelectSingleNode(xpath);
                    // If no Task matches, the title, name and remark stay empty and the document
                    // is saved under the default name.
                    if (task != null)
                    {
                        processName = TextHelper.ClearHTML(task.GetAttribute("label"));
                        processTitle = processName;
                        // Only child processes have a remark; for the main process processRemark
                        // stays empty and no remark paragraph is written.
                        processRemark = task.GetAttribute("remark");
                    }
                }
                else
                {
                    //main process
                    //加载流程名称
                    var processTitleNode = (XmlElement)processDoc.SelectSingleNode("/mxGraphModel/root/Process/processTitle");
                    if (processTitleNode != null)
                    {
                        processTitle = TextHelper.ClearHTML(processTitleNode.InnerXml);
                        processName = processTitle;
                    }
                }
            }
            #endregion

            #region Word文档正文内容  
            // Reset to body style with no indents so the leftover format of the template's last
            // paragraph does not carry into the process title.
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;
            builder.ParagraphFormat.LeftIndent = 0;        //左缩进
            builder.ParagraphFormat.FirstLineIndent = 0;   //首行缩进
            WordHelper.Title0Content(builder, WordHelper.ThirdFontSize /*字号*/, StyleIdentifier.BodyText, processName); //标题1        

            WordHelper.Title1Content(builder, WordHelper.FifthFontSize, "1. 流程概要"); //添加标题
            //标题单元格（带边框、表头）
            builder.StartTable();
            builder.RowFormat.HeadingFormat = true;  //表格前两行作为页眉重复出现在每页中
            builder.CellFormat.TopPadding = 2; //上边距
            builder.CellFormat.LeftPadding = 2;
            builder.CellFormat.BottomPadding = 2;
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;
            builder.ParagraphFormat.FirstLineIndent = 0;  //首行缩进
            builder.ParagraphFormat.LeftIndent = 0;        //左缩进
            // One four-cell row of label/value pairs, with label cells 74 wide and value cells 160
            // wide; the double arrays are passed to InsertTableTitleCell unchanged.
            WordHelper.InsertTableTitleCell(builder, 74, new double[] { 1, 0.5, 1, 1 }, "流程代码：");   //合并单元格
            // The code cell shows the full dotted code taken from the file name, e.g. "3.2", not
            // the parent code.
            WordHelper.InsertTableTitleCell(builder, 160, new double[] { 1, 0.5, 1, 0.5 }, processChildCodeNo);
            WordHelper.InsertTableTitleCell(builder, 74, new double[] { 1, 0.5, 1, 0.5 }, "流程名称：");
            WordHelper.InsertTableTitleCell(builder, 160, new double[] { 1, 1, 1, 0.5 }, processName);
            builder.EndRow();
            builder.RowFormat.HeadingFormat = false; //关闭自动生成表格页眉选项
            builder.EndTable();

            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText; //应用段落样式 
            //Paragraph content 
            WordHelper.ParagraphsContent(builder, "");
            // ParagraphLeadingCharacter prefixes the remark with four spaces to stand in for a
            // first-line indent, since FirstLineIndent was set to 0 above.
            if (!string.IsNullOrEmpty(processRemark))
                WordHelper.ParagraphsContent(builder, ParagraphLeadingCharacter + processRemark);


            WordHelper.Title1Content(builder, WordHelper.FifthFontSize, "2. 流程详细"); //标题
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;  //应用段落样式

            var str = "2.1 流程图";
            WordHelper.TitleContent(builder, WordHelper.FifthFontSize, StyleIdentifier.Heading2, ParagraphAlignment.Left, str);
            //插入图片
            var viewImage = Image.FromFile(imageFile);
            try
            {
                var imageWidth = 0d;
                var ImageHeight = 0d;
                //图片缩放
                var scale = Convert.ToDouble(viewImage.Width) / Convert.ToDouble(viewImage.Height); //宽高比
                // The diagram is kept inside a 468 by 728 box. Images that already fit keep their
                // own pixel size as the inserted size.
                if (viewImage.Width <= 468 && viewImage.Height <= 728)
                {
                    imageWidth = viewImage.Width;
                    ImageHeight = viewImage.Height;
                }
                else if (viewImage.Width < 468 && viewImage.Height > 728)
                {
                    //这个时候会导致width没有填满表格（不过一般是方向图）
                    ImageHeight = 728;
                    imageWidth = 728 * scale;
                }
                else if (viewImage.Width > 468 && viewImage.Height < 728)
                {
                    imageWidth = 468;
                    ImageHeight = 468 / scale;
                }
                else
                {
                    imageWidth = 468;
                    ImageHeight = 468 / scale;
                    if (ImageHeight > 728)
                    {
                        ImageHeight = 728;
                        imageWidth = 728 * scale;
                    }
                }

                var imageStream = new MemoryStream();
                // Re-encoding as PNG puts the bitmap into a stream that InsertImage can read, so
                // the Image can be released right after.
                viewImage.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                viewImage.Dispose();

                builder.InsertImage(imageStream, imageWidth, ImageHeight);
                builder.Writeln();
                imageStream.Close();
            }
            finally
            {
                if (viewImage != null)
                {
                    viewImage.Dispose();
                }
            }
            // Activity sections are numbered under 2.2, and ExportAvtivityToWord builds their
            // headings as "2.2." plus each IndexNo.
            str = "2.2 流程活动";
            WordHelper.TitleContent(builder, WordHelper.FifthFontSize, StyleIdentifier.Heading2, ParagraphAlignment.Left, str);
            //写活动明细

            ExportAvtivityToWord(processDoc, doc, builder);

            //创建书签值
            WordHelper.SetBookmarkContent(doc, "processTitle", processName);
            WordHelper.SetBookmarkContent(doc, "ProcessCode", "");
            WordHelper.SetBookmarkContent(doc, "Author", "");
            WordHelper.SetBookmarkContent(doc, "Auditor", "");
            WordHelper.SetBookmarkContent(doc, "Approval", "");
            WordHelper.SetBookmarkContent(doc, "Version", "");
            WordHelper.SetBookmarkContent(doc, "RetentionPeriod", "");
            WordHelper.SetBookmarkContent(doc, "ConfidentialLevel", "");
            WordHelper.SetBookmarkContent(doc, "ArchiveUnit", "");
            // Both dates use the local clock at export time, formatted like 2024-05-31.
            WordHelper.SetBookmarkContent(doc, "ReleaseDate", System.DateTime.Now.ToString("yyyy-MM-dd"));
            WordHelper.SetBookmarkContent(doc, "ImplementationDate", System.DateTime.Now.ToString("yyyy-MM-dd"));
            WordHelper.SetBookmarkContent(doc, "EnterpriseName", "示例科技有限公司");
            WordHelper.SetBookmarkContent(doc, "ProcessCodeHeader", "");
            WordHelper.SetBookmarkContent(doc, "VersionHeader", "");
            WordHelper.SetBookmarkContent(doc, "processHeader", "");
            #endregion

            // Moves back to the end so the two blank paragraphs and the centred rule line close
            // the document after the last activity section.
            builder.MoveToDocumentEnd(); //文档末尾
            WordHelper.ParagraphsContent(builder, ""); //建一个新的段落
            WordHelper.ParagraphsContent(builder, "");
            WordHelper.FontStyle(builder, "Times New Roman", WordHelper.FifthFontSize, StyleIdentifier.BodyText, ParagraphAlignment.Center, "_________________________"); //字体 段落样式

            builder.MoveToDocumentStart(); //文档开头   
            // Field refresh happens after all content and bookmark values are in place, so fields
            // the template may hold (such as a table of contents or page numbers) reflect the
            // final text.
            doc.UpdateFields();  //使用Word文档的UpdateFields（）方法自动更新所有文档的字段（必须！）

            // From here on processName is the value handed back to the caller and used as the file
            // name, not the text already written into the document: characters that a file name
            // can't hold, and the backslash the paths are built with, become "_". Two processes
            // with the same title map to the same output path.
            processName = string.IsNullOrEmpty(processTitle) ? "未命名流程" : string.Join("_", processTitle.Split(Path.GetInvalidFileNameChars().Union("\\").ToArray()));
            // The name has already been stripped of invalid file-name characters and backslashes,
            // so it cannot leave the ExchangeData folder. An existing file with that name is
            // overwritten by Save.
            newWordPath = startUpPath + "\\ExchangeData\\" + processName + ".doc"; //新文档名
            builder.Document.Save(newWordPath); //保存文档

            return newWordPath;
        }

        /// <summary>
        /// Four spaces put in front of remark paragraphs as a visual indent. It is a static field,
        /// so a change here affects every export in the process.
        /// </summary>
        internal static string ParagraphLeadingCharacter = "    ";
        /// <summary>
        /// 将xml中的模型转换成节点并写入word
        /// </summary>
        /// <param name="xmlName"></param>
        /// <param name="xmlDocument"></param>
        /// <param name="oleDocument"></param>
        /// <param name="builder"></param>
        /// <param name="imageFile">图片文件地址</param>
        /// <returns></returns>
        public static void ExportProcessToWord(string xmlName, XmlDocument xmlDocument, Document oleDocument, DocumentBuilder builder, string imageFile, out string processName)
        {
            processName = string.Empty;
            // The code is the text before the first dot, e.g. "3.2.xml" gives "3". A name with no
            // dot makes Substring throw.
            var code = xmlName.Substring(0, xmlName.IndexOf(".", StringComparison.Ordinal));
            // Throws if the model has no mxGraphModel/root/Process node. Each child is cast to
            // XmlElement, so that node must hold only elements.
            var nodeList = xmlDocument.SelectSingleNode("mxGraphModel/root/Process").ChildNodes;
            foreach (XmlElement node in nodeList)
            {
                // Output is written only for the processTitle child, so a Process node without one
                // leaves processName empty and writes nothing.
                if (node.Name == "processTitle")
                {
                    //加载流程名称
                    processName = TextHelper.ClearHTML(node.InnerXml);
                    WordHelper.Title1Content(builder, WordHelper.FifthFontSize, "1. 流程概要");

                    //标题单元格（带边框、表头）
                    builder.StartTable();
                    builder.RowFormat.HeadingFormat = true;  //表格前两行作为页眉重复出现在每页中
                    builder.CellFormat.TopPadding = 2; //上边距
                    builder.CellFormat.LeftPadding = 2;
                    builder.CellFormat.BottomPadding = 2;

                    builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;
                    builder.ParagraphFormat.FirstLineIndent = 0;  //首行缩进
                    builder.ParagraphFormat.LeftIndent = 0;        //左缩进

                    WordHelper.InsertTableTitleCell(builder, 74, new double[] { 1, 0.5, 1, 1 }, "流程代码：");   //合并单元格
                    WordHelper.InsertTableTitleCell(builder, 160, new double[] { 1, 0.5, 1, 0.5 }, code);
                    WordHelper.InsertTableTitleCell(builder, 74, new double[] { 1, 0.5, 1, 0.5 }, "流程名称：");
                    WordHelper.InsertTableTitleCell(builder, 160, new double[] { 1, 1, 1, 0.5 }, processName);
                    builder.EndRow();
                    builder.RowFormat.HeadingFormat = false; //关闭自动生成表格页眉选项
                    builder.EndTable();
                    builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText; //应用段落样式 



                    WordHelper.Title1Content(builder, WordHelper.FifthFontSize, "2. 流程详细"); //标题

                    builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;  //应用段落样式

                    var str = "2.1 流程图";
                    WordHelper.TitleContent(builder, WordHelper.FifthFontSize, StyleIdentifier.Heading2, ParagraphAlignment.Left, str);

                    //插入图片

                    var viewImage = Image.FromFile(imageFile);
                    var imageWidth = 0d;
                    var ImageHeight = 0d;
                    //图片缩放
                    var scale = Convert.ToDouble(viewImage.Width) / Convert.ToDouble(viewImage.Height); //宽高比
                    if (viewImage.Width <= 468 && viewImage.Height <= 728)
                    {
                        imageWidth = viewImage.Width;
                        ImageHeight = viewImage.Height;
                    }
                    else if (viewImage.Width < 468 && viewImage.Height > 728)
                    {
                        //这个时候会导致width没有填满表格（不过一般是方向图）
                        ImageHeight = 728;
                        imageWidth = 728 * scale;
                    }
                    else if (viewImage.Width > 468 && viewImage.Height < 728)
                    {
                        imageWidth = 468;
                        ImageHeight = 468 / scale;
                    }
                    else
                    {
                        imageWidth = 468;
                        ImageHeight = 468 / scale;
                        if (ImageHeight > 728)
                        {
                            ImageHeight = 728;
                            imageWidth = 728 * scale;
                        }
                    }



                    // As in CreateWordDocument, the image is re-encoded to PNG so its file can be
                    // released before the stream is inserted.
                    var imageStream = new MemoryStream();
                    viewImage.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                    viewImage.Dispose();
                    builder.InsertImage(imageStream, imageWidth, ImageHeight);
                    builder.Writeln();
                    imageStream.Close();
                }
            }
        }

        /// <summary>
        /// 写活动和活动表格
        /// </summary>
        /// <returns></returns>
        public static void ExportAvtivityToWord(XmlDocument xmlDoc, Document doc, DocumentBuilder builder)
        {
            #region Avtivity
            var str = "";
            // Only Task elements whose taskTypeNum equals this value get the full field table.
            // Those with "9" get a heading and remark only. Other types are skipped.
            var typeNum = "0";
            var id = string.Empty;
            var label = string.Empty;
            var remark = string.Empty;
            var code = string.Empty;
            var role = string.Empty;
            var documentNames = string.Empty;
            var businessRule = string.Empty;
            var timeControl = string.Empty;
            var formTemplate = string.Empty;
            var citeSystem = string.Empty;
            var processPurpose = string.Empty;
            var useRange = string.Empty;
            var processCustomer = string.Empty;
            var termInterpretation = string.Empty;
            var processKPI = string.Empty;
            var hotspotControlPoint = string.Empty;
            var responsibilityInstructions = string.Empty;
            //流程活动：获取表格，在表格后插入文本。当文本处理完后，进行单元格合并

            var avtivityList = new List<XmlElement>();

            // Every child of root is cast to XmlElement, so a comment or text node there would
            // throw. The loop includes cells that are not Task elements, and the filter below
            // skips them.
            var nodeList = xmlDoc.SelectSingleNode("mxGraphModel/root").ChildNodes;
            foreach (XmlElement node in nodeList)
            {
                // Single-character IndexNo values get a leading zero, so a string sort puts "09"
                // before "10" instead of "9" after "10".
                if (node.GetAttribute("IndexNo").Length == 1)
                {
                    // This writes sortNo into the loaded XmlDocument itself, so the caller's
                    // document keeps the extra attribute after the export.
                    node.SetAttribute("sortNo", "0" + node.GetAttribute("IndexNo"));
                }
                else
                {
                    node.SetAttribute("sortNo", node.GetAttribute("IndexNo"));
                }
                avtivityList.Add(node);
            }
            //排序  
            {
                // OrderBy is stable, so nodes with the same sortNo keep their document order.
                var sortAvtivityList = avtivityList
                    .OrderBy(i => i.GetAttribute("sortNo"))
                    .ToList<XmlElement>();
                foreach (XmlElement node in sortAvtivityList)
                {
                    if (node.Name == "Task" && node.GetAttribute("taskTypeNum") == typeNum)
                    {
                        id = node.GetAttribute("id");
                        label = TextHelper.ClearHTML(node.GetAttribute("label"));
                        remark = node.GetAttribute("remark");
                        code = node.GetAttribute("IndexNo");
                        // Does a full scan of the model for every activity, collecting the role
                        // tasks attached to this activity's id.
                        role = GetRoleByAvtivityID(xmlDoc, id);
                        // Strips the "文档：" prefix and turns <br /> tags into spaces, so several
                        // attached documents become one space-separated line.
                        documentNames = node.GetAttribute("documentNames").Replace("文档：", "").Replace("<br />", " ");
                        // These attributes are looked up by their exact Chinese names.
                        // GetAttribute returns an empty string when an attribute is absent, which
                        // makes its optional row below disappear.
                        businessRule = node.GetAttribute("业务规则");
                        timeControl = node.GetAttribute("时间限制");
                        formTemplate = node.GetAttribute("表单模板");
                        citeSystem = node.GetAttribute("引用制度");
                        processPurpose = node.GetAttribute("流程目的");
                        useRange = node.GetAttribute("适用范围");
                        processCustomer = node.GetAttribute("流程客户");
                        termInterpretation = node.GetAttribute("术语解释");
                        processKPI = node.GetAttribute("流程KPI");
                        hotspotControlPoint = node.GetAttribute("关键控制点");
                        responsibilityInstructions = node.GetAttribute("职责说明");
                        // An activity with no IndexNo gets no heading and no table, because its
                        // heading number would have no suffix.
                        if (!string.IsNullOrEmpty(code))
                        {
                            //creat title para
                            str = "2.2." + code + " " + label;
                            WordHelper.TitleContent(builder, WordHelper.FifthFontSize, StyleIdentifier.Heading3, ParagraphAlignment.Left, str);
                            //insert para
                            WordHelper.ParagraphsContent(builder, ParagraphLeadingCharacter + remark);
                            WordHelper.ParagraphsContent(builder, "");
                            builder.StartTable();
                            builder.RowFormat.HeadingFormat = true;  //表格前两行作为页眉重复出现在每页中
                            builder.CellFormat.TopPadding = 2; //上边距
                            builder.CellFormat.LeftPadding = 2;
                            builder.CellFormat.BottomPadding = 2;
                            //Apply Paragraph Style
                            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.BodyText;
                            builder.ParagraphFormat.FirstLineIndent = 0;  //首行缩进
                            builder.ParagraphFormat.LeftIndent = 0;        //左缩进                
                            // The first row holds four cells of width 150: two label/value pairs
                            // for the activity code and name.
                            WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "活动代码：");
                            WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.None, code);
                            WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "活动名称：");
                            WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.None, label);
                            builder.EndRow();
                            WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "角色：");
                            // In each later row the value cell is inserted as the first cell of a
                            // merge, and SetCellMerge(builder, 2) completes it. The row then holds
                            // one label and one value, matched to the four-cell first row.
                            WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, role);
                            WordHelper.SetCellMerge(builder, 2);
                            builder.EndRow();
                            WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "活动附件：");
                            WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, documentNames);
                            WordHelper.SetCellMerge(builder, 2);
                            builder.EndRow();
                            WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "活动说明：");
                            WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, remark);
                            WordHelper.SetCellMerge(builder, 2);
                            builder.EndRow();
                            // Each optional row below is added only when its attribute is
                            // non-empty, so the table grows from the four fixed rows up to
                            // fourteen.
                            if (!string.IsNullOrEmpty(businessRule))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "业务规则：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, businessRule);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(timeControl))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "时间限制：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, timeControl);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(formTemplate))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "表单模板：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, formTemplate);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(citeSystem))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "引用制度：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, citeSystem);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(processPurpose))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "流程目的：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, processPurpose);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(useRange))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "适用范围：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, useRange);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(processCustomer))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "流程客户：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, processCustomer);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(termInterpretation))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "术语解释：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, termInterpretation);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(processKPI))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "流程KPI：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, processKPI);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(hotspotControlPoint))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "关键控制点：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, hotspotControlPoint);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }
                            if (!string.IsNullOrEmpty(responsibilityInstructions))
                            {
                                WordHelper.InsertTableBodyCell(builder, 10, true, 150, CellMerge.None, "职责说明：");
                                WordHelper.InsertTableBodyCell(builder, 10, false, 150, CellMerge.First, responsibilityInstructions);
                                WordHelper.SetCellMerge(builder, 2);
                                builder.EndRow();
                            }

                            // EndTable closes the table for this activity alone; the next activity
                            // starts its own heading and table.
                            builder.EndTable();
                        }

                    }
                    else if (node.Name == "Task" && node.GetAttribute("taskTypeNum") == "9")
                    {
                        code = node.GetAttribute("IndexNo");
                        label = TextHelper.ClearHTML(node.GetAttribute("label"));
                        remark = node.GetAttribute("remark");
                        //creat title para
                        str = "2.2." + code + " " + label;
                        WordHelper.TitleContent(builder, WordHelper.FifthFontSize, StyleIdentifier.Heading3, ParagraphAlignment.Left, str);
                        //insert para
                        if (!string.IsNullOrEmpty(remark))
                        {
                            WordHelper.ParagraphsContent(builder, ParagraphLeadingCharacter + remark);
                            // This spacing is set on the builder's paragraph format after the
                            // remark is written, so it applies to the paragraphs that follow.
                            builder.ParagraphFormat.SpaceBefore = 5.25;//创建一个空行
                        }

                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// 根据活动获取活动角色
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="ID">活动ID</param>
        /// <returns></returns>
        public static string GetRoleByAvtivityID(XmlDocument xmlDocument, string ID)
        {
            string role = string.Empty;
            var parent = string.Empty;
            var nodeList = xmlDocument.SelectSingleNode("mxGraphModel/root").ChildNodes;

            foreach (XmlElement node in nodeList)
            {
                // Role tasks are marked with sysType "1". The parent attribute is read from the
                // first child of each one, so each role Task must have a first child that carries
                // a parent attribute, or the lookup throws.
                if (node.Name == "Task" && node.GetAttribute("sysType") == "1")//角色
                {
                    parent = node.FirstChild.Attributes["parent"].Value;

                    // This is an exact string match against the activity's id attribute; role
                    // tasks attached to other cells are ignored.
                    if (parent == ID)
                    {
                        if (string.IsNullOrEmpty(role))
                        {
                            // Labels are joined in document order with commas: two matching roles
                            // labelled A and B give "A,B". No match gives an empty string.
                            role += node.GetAttribute("label");
                        }
                        else
                        {
                            role = role + "," + node.GetAttribute("label");
                        }

                    }
                }
            }

            // The HTML is cleared after joining, so the markup of all matched labels is stripped
            // in one pass.
            return TextHelper.ClearHTML(role);
        }
    }
}
