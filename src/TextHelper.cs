/*
 * Turns HTML or URL-encoded text into plain text through a fixed chain of regex replacements:
 * URL-decode, drop scripts and tags, decode a few named entities, then strip slashes, line breaks
 * and stray angle brackets.
 */
using System.Text.RegularExpressions;
using System.Web;

namespace Obrezo
{
    /// <summary>
    /// 文本处理
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// 去除HTML有效字符串
        /// </summary>
        public static string ClearHTML(string htmlstring)
        {
            // UrlDecode also turns '+' into a space, so literal plus signs in the input become
            // spaces.
            htmlstring = HttpUtility.UrlDecode(htmlstring);
            htmlstring = Regex.Replace(htmlstring, "<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);

            htmlstring = Regex.Replace(htmlstring, "<[^>]*>", "");
            htmlstring = Regex.Replace(htmlstring, "<(.[^>]*)>", "", RegexOptions.IgnoreCase);
            // A line break is removed together with the whitespace that follows it; for example
            // "a\r\n  b" becomes "ab".
            htmlstring = Regex.Replace(htmlstring, "([\r\n])[\\s]+", "", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "-->", "", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "<!--.*", "", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(amp|#38);", "&", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(lt|#60);", "<", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(gt|#62);", ">", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(iexcl|#161);", "¡", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(cent|#162);", "¢", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(pound|#163);", "£", RegexOptions.IgnoreCase);
            htmlstring = Regex.Replace(htmlstring, "&(copy|#169);", "©", RegexOptions.IgnoreCase);
            // Numeric entities not decoded above, such as &#8212;, are deleted rather than
            // decoded.
            htmlstring = Regex.Replace(htmlstring, "&#(\\d+);", "", RegexOptions.IgnoreCase);
            // Every slash is removed, including those in ordinary text such as dates or paths.
            htmlstring = Regex.Replace(htmlstring, "/", "");
            htmlstring = Regex.Replace(htmlstring, "\n", "");
            htmlstring = Regex.Replace(htmlstring, "\r", "");
            htmlstring = Regex.Replace(htmlstring, "<", "");
            htmlstring = Regex.Replace(htmlstring, ">", "");
            htmlstring = htmlstring.Trim();
            return htmlstring;
        }
    }
}
