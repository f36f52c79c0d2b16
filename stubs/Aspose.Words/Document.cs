// 替身（stub）：Aspose.Words 的一小部分，只有 WordExport 与 WordHelper 调用的成员。
// Aspose.Words 是付费库，无法获得；这里把同样的工作交给 DocumentFormat.OpenXml：
// 打开模板、在文档末尾写段落/表格/图片、填书签、保存。保存的内容是 Word（OOXML）文档。
using System.IO;
using System.Linq;
using Aspose.Words.Tables;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum BreakType { SectionBreakNewPage }

    public enum StyleIdentifier { BodyText, Heading1, Heading2, Heading3 }

    public enum ParagraphAlignment { Left, Center, Right }

    /// <summary>Word 文档，内容保存在内存中，Save 时写出</summary>
    public class Document
    {
        private MemoryStream stream;
        internal WordprocessingDocument Package;

        public Document(string fileName)
        {
            // Only OOXML packages load here, because WordprocessingDocument.Open cannot read other
            // formats; Aspose.Words also loads formats such as binary .doc.
            Open(File.ReadAllBytes(fileName));
        }

        private void Open(byte[] bytes)
        {
            stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            Package = WordprocessingDocument.Open(stream, true);
        }

        internal W.Body Body { get { return Package.MainDocumentPart.Document.Body; } }

        public Range Range { get { return new Range(this); } }

        /// <summary>模板与生成的内容不含域，Word 打开时自行更新域</summary>
        public void UpdateFields()
        {
        }

        /// <summary>
        /// The bytes are written as an OOXML package whatever the file extension, whereas
        /// Aspose.Words picks the output format from the extension.
        /// </summary>
        public void Save(string fileName)
        {
            Package.Dispose();
            var bytes = stream.ToArray();
            File.WriteAllBytes(fileName, bytes);
            Open(bytes);
        }
    }

    public class Range
    {
        private readonly Document doc;

        internal Range(Document doc) { this.doc = doc; }

        public BookmarkCollection Bookmarks { get { return new BookmarkCollection(doc); } }
    }

    public class BookmarkCollection
    {
        private readonly Document doc;

        internal BookmarkCollection(Document doc) { this.doc = doc; }

        /// <summary>按名称取书签，没有时为 null</summary>
        public Bookmark this[string name]
        {
            get
            {
                var start = doc.Body.Descendants<W.BookmarkStart>().FirstOrDefault(b => b.Name == name);
                return start == null ? null : new Bookmark(start);
            }
        }
    }

    public class Bookmark
    {
        private readonly W.BookmarkStart start;

        internal Bookmark(W.BookmarkStart start) { this.start = start; }

        /// <summary>书签中的文字：设置时替换书签起止之间的内容</summary>
        public string Text
        {
            get
            {
                return string.Concat(Between().SelectMany(e => e.Descendants<W.Text>()).Select(t => t.Text));
            }
            set
            {
                // Only siblings after the start in the same parent are removed, so when the end
                // lies in another paragraph everything after the start in its paragraph goes;
                // Aspose.Words replaces the whole range between start and end.
                foreach (var element in Between().ToList())
                    element.Remove();
                start.InsertAfterSelf(new W.Run(new W.Text(value ?? "") { Space = SpaceProcessingModeValues.Preserve }));
            }
        }

        private System.Collections.Generic.IEnumerable<OpenXmlElement> Between()
        {
            return start.ElementsAfter().TakeWhile(e => !(e is W.BookmarkEnd && ((W.BookmarkEnd)e).Id == start.Id));
        }
    }

    public class Font
    {
        public string Name { get; set; }
        public double Size { get; set; }
        public bool Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public StyleIdentifier StyleIdentifier { get; set; }
        public ParagraphAlignment Alignment { get; set; }
        public double LeftIndent { get; set; }
        public double FirstLineIndent { get; set; }
        public double SpaceBefore { get; set; }
    }

    public class Border
    {
        public double LineWidth { get; set; }
    }

    public class BorderCollection
    {
        public Border Top { get; } = new Border();
        public Border Right { get; } = new Border();
        public Border Bottom { get; } = new Border();
        public Border Left { get; } = new Border();
    }

    /// <summary>在文档中写内容：光标在文档末尾时写入正文，在表格中时写入当前单元格</summary>
    public class DocumentBuilder
    {
        private OpenXmlCompositeElement container;
        private W.Paragraph paragraph;
        private W.Table table;
        private W.TableRow row;
        private W.TableCell cell;

        public DocumentBuilder(Document doc)
        {
            Document = doc;
            Font = new Font { Name = "宋体", Size = 10.5 };
            ParagraphFormat = new ParagraphFormat();
            RowFormat = new RowFormat();
            CellFormat = new CellFormat();
            // The cursor starts at the document end in this stub; an Aspose.Words DocumentBuilder
            // starts at the beginning of the document.
            MoveToDocumentEnd();
        }

        public Document Document { get; private set; }
        public Font Font { get; private set; }
        public ParagraphFormat ParagraphFormat { get; private set; }
        public RowFormat RowFormat { get; private set; }
        public CellFormat CellFormat { get; private set; }

        public void MoveToDocumentEnd()
        {
            container = Document.Body;
            paragraph = null;
        }

        /// <summary>
        /// Later writes append runs to the end of the first paragraph, and paragraphs begun after a
        /// Writeln go to the document end, unlike Aspose.Words, which inserts at the very start.
        /// </summary>
        public void MoveToDocumentStart()
        {
            container = Document.Body;
            paragraph = Document.Body.Elements<W.Paragraph>().FirstOrDefault();
        }

        /// <summary>分节符（新页）：此前的内容成为一节</summary>
        public void InsertBreak(BreakType breakType)
        {
            var last = Document.Body.Elements<W.SectionProperties>().LastOrDefault();
            var sectPr = last == null ? new W.SectionProperties() : (W.SectionProperties)last.CloneNode(true);
            Append(new W.Paragraph(new W.ParagraphProperties(sectPr)));
            paragraph = null;
        }

        public void Write(string text)
        {
            CurrentParagraph().Append(NewRun(new W.Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
        }

        public void Writeln()
        {
            Writeln("");
        }

        public void Writeln(string text)
        {
            Write(text);
            paragraph = null;
        }

        public void StartTable()
        {
            table = new W.Table(new W.TableProperties(new W.TableWidth { Type = W.TableWidthUnitValues.Auto }));
            Append(table);
            paragraph = null;
        }

        /// <summary>插入单元格；HorizontalMerge 为 Previous 时与前一个单元格合并</summary>
        public void InsertCell()
        {
            if (row == null)
            {
                row = new W.TableRow();
                if (RowFormat.HeadingFormat)
                    row.Append(new W.TableRowProperties(new W.TableHeader()));
                table.Append(row);
            }
            if (CellFormat.HorizontalMerge == CellMerge.Previous && cell != null)
            {
                var props = cell.TableCellProperties;
                var span = props.GridSpan ?? (props.GridSpan = new W.GridSpan { Val = 1 });
                span.Val = span.Val + 1;
                props.TableCellWidth.Width = (int.Parse(props.TableCellWidth.Width) + Twips(CellFormat.Width)).ToString();
                paragraph = cell.Elements<W.Paragraph>().Last();
                return;
            }
            var f = CellFormat;
            cell = new W.TableCell(new W.TableCellProperties(
                new W.TableCellWidth { Width = Twips(f.Width).ToString(), Type = W.TableWidthUnitValues.Dxa },
                new W.TableCellBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = (uint)(f.Borders.Top.LineWidth * 8) },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = (uint)(f.Borders.Left.LineWidth * 8) },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = (uint)(f.Borders.Bottom.LineWidth * 8) },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = (uint)(f.Borders.Right.LineWidth * 8) }),
                new W.TableCellMargin(
                    new W.TopMargin { Width = Twips(f.TopPadding).ToString(), Type = W.TableWidthUnitValues.Dxa },
                    new W.LeftMargin { Width = Twips(f.LeftPadding).ToString(), Type = W.TableWidthUnitValues.Dxa },
                    new W.BottomMargin { Width = Twips(f.BottomPadding).ToString(), Type = W.TableWidthUnitValues.Dxa })));
            paragraph = NewParagraph();
            cell.Append(paragraph);
            row.Append(cell);
        }

        public void EndRow()
        {
            row = null;
            cell = null;
            paragraph = null;
        }

        /// <summary>结束表格：按第一行的单元格宽度写表格网格</summary>
        public void EndTable()
        {
            var grid = new W.TableGrid();
            var first = table.Elements<W.TableRow>().FirstOrDefault();
            if (first != null)
                foreach (var c in first.Elements<W.TableCell>())
                    grid.Append(new W.GridColumn { Width = c.TableCellProperties.TableCellWidth.Width });
            table.InsertAfter(grid, table.TableProperties);
            table = null;
            row = null;
            cell = null;
            paragraph = null;
        }

        /// <summary>插入嵌入式图片，宽高以磅为单位</summary>
        public void InsertImage(Stream stream, double width, double height)
        {
            var mainPart = Document.Package.MainDocumentPart;
            // Every image is stored as a PNG part whatever the stream holds; Aspose.Words detects
            // the image format from its data.
            var imagePart = mainPart.AddImagePart(ImagePartType.Png);
            if (stream.CanSeek)
                stream.Position = 0;
            imagePart.FeedData(stream);
            long cx = (long)(width * 12700), cy = (long)(height * 12700);
            int id = mainPart.ImageParts.Count();
            string xml = string.Format(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                "<wp:inline><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:docPr id=\"{2}\" name=\"Picture {2}\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>" +
                "<pic:nvPicPr><pic:cNvPr id=\"{2}\" name=\"image{2}.png\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                "<pic:blipFill><a:blip r:embed=\"{3}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{0}\" cy=\"{1}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>",
                cx, cy, id, mainPart.GetIdOfPart(imagePart));
            CurrentParagraph().Append(new W.Run(new W.Drawing(xml)));
        }

        private static int Twips(double points)
        {
            return (int)(points * 20);
        }

        private void Append(OpenXmlElement element)
        {
            var sectPr = container.Elements<W.SectionProperties>().LastOrDefault();
            if (sectPr != null)
                sectPr.InsertBeforeSelf(element);
            else
                container.Append(element);
        }

        /// <summary>
        /// ParagraphFormat is read only when a paragraph is created, so changing it after text has
        /// started affects only the next paragraph, while Aspose.Words applies it to the current
        /// one.
        /// </summary>
        private W.Paragraph CurrentParagraph()
        {
            if (paragraph == null)
            {
                paragraph = NewParagraph();
                Append(paragraph);
            }
            return paragraph;
        }

        private W.Paragraph NewParagraph()
        {
            var f = ParagraphFormat;
            var jc = f.Alignment == ParagraphAlignment.Center ? W.JustificationValues.Center
                : f.Alignment == ParagraphAlignment.Right ? W.JustificationValues.Right : W.JustificationValues.Left;
            return new W.Paragraph(new W.ParagraphProperties(
                new W.ParagraphStyleId { Val = f.StyleIdentifier.ToString() },
                new W.SpacingBetweenLines { Before = Twips(f.SpaceBefore).ToString() },
                new W.Indentation { Left = Twips(f.LeftIndent).ToString(), FirstLine = Twips(f.FirstLineIndent).ToString() },
                new W.Justification { Val = jc }));
        }

        private W.Run NewRun(OpenXmlElement content)
        {
            var props = new W.RunProperties(
                new W.RunFonts { Ascii = Font.Name, HighAnsi = Font.Name, EastAsia = Font.Name },
                new W.FontSize { Val = ((int)(Font.Size * 2)).ToString() });
            if (Font.Bold)
                props.InsertAt(new W.Bold(), 1);
            return new W.Run(props, content);
        }
    }
}

namespace Aspose.Words.Tables
{
    public enum CellMerge { None, First, Previous }

    public class RowFormat
    {
        public bool HeadingFormat { get; set; }
    }

    public class CellFormat
    {
        public double Width { get; set; }
        public double TopPadding { get; set; }
        public double LeftPadding { get; set; }
        public double BottomPadding { get; set; }
        public CellMerge HorizontalMerge { get; set; }
        public BorderCollection Borders { get; } = new BorderCollection();
    }
}
