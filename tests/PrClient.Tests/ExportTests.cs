/*
 * Exercises the main view's ExportImage, which takes URL-encoded drawing-command XML, a size, a
 * background, a name, a format and a print flag. The first test saves a PNG through the
 * saveImageFile dialog, checks its pixels, and checks the message shown for broken XML. The second
 * test prints a picture larger than A4 and checks how it is split into pages.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace Obrezo.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// At scale 1 this draws a rectangle spanning x 20–80 and y 20–60, filled red with a
        /// 4-pixel blue border. It then shifts 100 to the right and fills a borderless red circle
        /// spanning x 120–180 and y 20–80.
        /// </summary>
        const string Drawing = "<output><fillcolor color=\"#FF0000\"/><strokecolor color=\"#0000FF\"/><strokewidth width=\"4\"/>" +
            "<rect x=\"20\" y=\"20\" w=\"60\" h=\"40\"/><fillstroke/><translate dx=\"100\" dy=\"0\"/><ellipse x=\"20\" y=\"20\" w=\"60\" h=\"60\"/><fill/></output>";

        [Fact]
        public void PictureIsSavedThroughItsDialogAndShowsTheShapes()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                var dialog = Ui.Get<SaveFileDialog>(view, "saveImageFile");
                var target = Path.Combine(Ui.Dir, "流程图.png");
                File.Delete(target);
                Ui.Answer(Ui.FileName(dialog, target), Ui.Message("保存图片成功", DialogResult.OK));
                view.ExportImage(HttpUtility.UrlEncode(Drawing), "200", "100", "#FFFFFF", HttpUtility.UrlEncode("流程图"), "png", false);

                using (var image = new Bitmap(target))
                {
                    // (5,5) is bare background, (50,40) is inside the rectangle, (20,40) is on its
                    // left edge where the stroke covers x 18–22, (150,50) is the circle's centre,
                    // and (150,95) lies below the circle.
                    Assert.Equal(new Size(200, 100), image.Size);
                    Assert.Equal(Color.White.ToArgb(), image.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(50, 40).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(20, 40).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(150, 50).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), image.GetPixel(150, 95).ToArgb());
                }

                Ui.Answer(Ui.Message("导出图片异常", DialogResult.OK), form =>
                {
                    // Only the save dialog's own form is handled. BeginInvoke posts the Cancel
                    // click to that form's message loop, so the click runs after this handler
                    // returns.
                    if (form != Ui.Get<Form>(dialog, "form")) return false;
                    form.BeginInvoke((System.Action)Ui.Get<Button>(dialog, "cancelButton").PerformClick);
                    return true;
                });
                view.ExportImage(HttpUtility.UrlEncode("<output><rect"), "200", "100", "#FFFFFF", "x", "png", false);
                Assert.Contains(Ui.Messages, m => m.StartsWith("导出图片异常"));
            });
        }

        [Fact]
        public void PrintSplitsAPictureLargerThanA4IntoPages()
        {
            Ui.Run(() =>
            {
                var view = Ui.Start();
                PaperSize a4 = null;
                // The default printer must list a paper named A4. Its size plus 100 in each
                // direction makes the picture two pages wide and two pages high.
                foreach (PaperSize size in new PrinterSettings().PaperSizes)
                    if (size.PaperName == "A4") a4 = size;
                int width = a4.Width + 100, height = a4.Height + 100;
                Ui.Answer(Ui.Dialog<PrintDialog>(print => Ui.Get<Button>(print, "accept_button").PerformClick()),
                    Ui.Dialog<PrintPreviewDialog>(preview => preview.Close()));
                view.ExportImage(HttpUtility.UrlEncode(Drawing), width.ToString(), height.ToString(), "#FFFFFF", "x", "png", true);

                Assert.Equal(4, view.PrintCount);
                // Each of the four clips is the full picture shifted by minus one page width
                // and/or height, listed column by column: top left, bottom left, top right, bottom
                // right.
                Assert.Equal(new[]
                {
                    new Rectangle(0, 0, width, height), new Rectangle(0, -a4.Height, width, height),
                    new Rectangle(-a4.Width, 0, width, height), new Rectangle(-a4.Width, -a4.Height, width, height)
                }, view.PrintAreaClipList);
            });
        }
    }
}
