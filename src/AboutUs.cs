/*
 * Shows the product name and version read from this assembly's attributes; a missing product
 * attribute leaves the name blank, and OK closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Obrezo
{
    /// <summary>
    /// 关于：产品名称与版本
    /// </summary>
    public partial class AboutUs : Form
    {
        public AboutUs()
        {
            InitializeComponent();
            Assembly assembly = typeof(AboutUs).Assembly;
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            lblProduct.Text = product == null ? "" : product.Product;
            // Version.ToString gives all four parts of the assembly version here, such as 1.0.0.0.
            lblVersion.Text = @"版本：" + assembly.GetName().Version;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
