/*
 * Writes formatted content through an Aspose.Words DocumentBuilder. Title and body paragraphs all
 * pass through one private writer that sets style, alignment and font before each Writeln. The
 * table helpers set cell width, merge and borders before each InsertCell, and bookmark text in a
 * loaded template is replaced by name. Formatting stays on the builder after each call, so later
 * writes inherit it unless they set it again.
 */
using Aspose.Words;
using Aspose.Words.Tables;

namespace Obrezo
{
    /// <summary>
    /// Word 文档写入帮助：标题、段落、表格单元格、书签
    /// </summary>
    public static class WordHelper
    {
        /// <summary>
        /// 五号字（10.5 磅）
        /// </summary>
        public const double FifthFontSize = 10.5;
        /// <summary>
        /// 三号字（16 磅）
        /// </summary>
        public const double ThirdFontSize = 16;

        #region 段落
        /// <summary>
        /// 文档标题（居中、加粗）
        /// </summary>
        public static void Title0Content(DocumentBuilder builder, double fontSize, StyleIdentifier style, string text)
        {
            WriteParagraph(builder, "黑体", fontSize, true, style, ParagraphAlignment.Center, text);
        }

        /// <summary>
        /// 一级标题
        /// </summary>
        public static void Title1Content(DocumentBuilder builder, double fontSize, string text)
        {
            TitleContent(builder, fontSize, StyleIdentifier.Heading1, ParagraphAlignment.Left, text);
        }

        /// <summary>
        /// 指定样式、对齐方式的标题
        /// </summary>
        public static void TitleContent(DocumentBuilder builder, double fontSize, StyleIdentifier style, ParagraphAlignment alignment, string text)
        {
            WriteParagraph(builder, "黑体", fontSize, true, style, alignment, text);
        }

        /// <summary>
        /// 正文段落
        /// </summary>
        public static void ParagraphsContent(DocumentBuilder builder, string text)
        {
            WriteParagraph(builder, "宋体", FifthFontSize, false, StyleIdentifier.BodyText, ParagraphAlignment.Left, text);
        }

        /// <summary>
        /// 指定字体、字号、样式、对齐方式的段落
        /// </summary>
        public static void FontStyle(DocumentBuilder builder, string fontName, double fontSize, StyleIdentifier style, ParagraphAlignment alignment, string text)
        {
            WriteParagraph(builder, fontName, fontSize, false, style, alignment, text);
        }

        /// <summary>
        /// Formatting is assigned before Writeln so it applies to the text being written; Writeln
        /// then ends the paragraph, and the next write goes to a new one.
        /// </summary>
        private static void WriteParagraph(DocumentBuilder builder, string fontName, double fontSize, bool bold, StyleIdentifier style, ParagraphAlignment alignment, string text)
        {
            builder.ParagraphFormat.StyleIdentifier = style;
            builder.ParagraphFormat.Alignment = alignment;
            builder.Font.Name = fontName;
            builder.Font.Size = fontSize;
            builder.Font.Bold = bold;
            builder.Writeln(text);
        }
        #endregion

        #region 表格
        /// <summary>
        /// 表头单元格，borders 依次为上、右、下、左边框宽度
        /// </summary>
        public static void InsertTableTitleCell(DocumentBuilder builder, double width, double[] borders, string text)
        {
            // The cell format must be set before InsertCell, because the builder applies the
            // current CellFormat to the cell it creates.
            builder.CellFormat.Width = width;
            // Merge is reset to None so that a merge left by an earlier cell does not join this
            // header cell to it.
            builder.CellFormat.HorizontalMerge = CellMerge.None;
            // borders needs at least four entries; a shorter array throws IndexOutOfRangeException
            // before the cell is inserted.
            builder.CellFormat.Borders.Top.LineWidth = borders[0];
            builder.CellFormat.Borders.Right.LineWidth = borders[1];
            builder.CellFormat.Borders.Bottom.LineWidth = borders[2];
            builder.CellFormat.Borders.Left.LineWidth = borders[3];
            builder.InsertCell();
            // Header text is always plain 10.5 pt, whatever bold setting or size an earlier write
            // left on the builder.
            builder.Font.Size = FifthFontSize;
            builder.Font.Bold = false;
            builder.Write(text);
        }

        /// <summary>
        /// 表体单元格：isTitle 为加粗的标签单元格，否则为值单元格
        /// </summary>
        public static void InsertTableBodyCell(DocumentBuilder builder, double fontSize, bool isTitle, double width, CellMerge merge, string text)
        {
            builder.CellFormat.Width = width;
            // Passing CellMerge.Previous here merges this cell into the one before it instead of
            // starting a separate cell.
            builder.CellFormat.HorizontalMerge = merge;
            builder.CellFormat.Borders.Top.LineWidth = 0.5;
            builder.CellFormat.Borders.Right.LineWidth = 0.5;
            builder.CellFormat.Borders.Bottom.LineWidth = 0.5;
            builder.CellFormat.Borders.Left.LineWidth = 0.5;
            builder.InsertCell();
            builder.Font.Size = fontSize;
            builder.Font.Bold = isTitle;
            builder.Write(text);
        }

        /// <summary>
        /// 当前单元格横向合并其后的 n 个单元格
        /// </summary>
        public static void SetCellMerge(DocumentBuilder builder, int n)
        {
            // With Previous set, each InsertCell adds a cell merged into the current one, so n = 2
            // gives one cell that spans three columns.
            builder.CellFormat.HorizontalMerge = CellMerge.Previous;
            for (int i = 0; i < n; i++)
            {
                builder.InsertCell();
            }
            // Merge is reset so that the next InsertCell starts an ordinary cell again.
            builder.CellFormat.HorizontalMerge = CellMerge.None;
        }
        #endregion

        /// <summary>
        /// 设置书签内容，模板中没有该书签时不做处理
        /// </summary>
        public static void SetBookmarkContent(Document doc, string name, string text)
        {
            var bookmark = doc.Range.Bookmarks[name];
            if (bookmark != null)
            {
                bookmark.Text = text;
            }
        }
    }
}
