//------------------------------------------------------------------------------
// 强类型资源类：菜单图标（Properties\Resources.resx）
//------------------------------------------------------------------------------
namespace Obrezo.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Obrezo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap Action_New { get { return Get("Action_New"); } }
        internal static Bitmap Action_Open { get { return Get("Action_Open"); } }
        internal static Bitmap Action_Save { get { return Get("Action_Save"); } }
        internal static Bitmap Action_Save_To { get { return Get("Action_Save_To"); } }
        internal static Bitmap BtnPrint { get { return Get("BtnPrint"); } }
        internal static Bitmap ASPxPageControl { get { return Get("ASPxPageControl"); } }
        internal static Bitmap close_16x16 { get { return Get("close_16x16"); } }
        internal static Bitmap Action_Copy { get { return Get("Action_Copy"); } }
        internal static Bitmap Action_Paste { get { return Get("Action_Paste"); } }
        internal static Bitmap Delete_16x16 { get { return Get("Delete_16x16"); } }
        internal static Bitmap BtnPrevPage { get { return Get("BtnPrevPage"); } }
        internal static Bitmap BtnNextPage { get { return Get("BtnNextPage"); } }
        internal static Bitmap refresh { get { return Get("refresh"); } }
        internal static Bitmap Action_Export { get { return Get("Action_Export"); } }
        internal static Bitmap setup { get { return Get("setup"); } }
        internal static Bitmap home { get { return Get("home"); } }
        internal static Bitmap help1 { get { return Get("help1"); } }
        internal static Bitmap help { get { return Get("help"); } }
        internal static Bitmap view_next { get { return Get("view_next"); } }
        internal static Bitmap users3 { get { return Get("users3"); } }
        internal static Bitmap Information { get { return Get("Information"); } }
        internal static Bitmap UserKey_16x16 { get { return Get("UserKey_16x16"); } }
        internal static Bitmap Action_Logoff { get { return Get("Action_Logoff"); } }
    }
}
