using System;
using System.Reflection;
using System.Windows.Forms;

namespace RakuRev
{
    partial class AboutBox1 : Form
    {
        /// <summary>
        /// アセンブリの属性から製品名、バージョン、著作権、会社名、説明を表示する
        /// </summary>
        public AboutBox1()
        {
            // Must run first, because the labels assigned below are only created here.
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each cast result is used directly, so every one of these attributes must be declared
            // on the assembly.
            this.labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.labelVersion.Text = String.Format("バージョン {0}", assembly.GetName().Version.ToString());
            this.labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            this.labelCompanyName.Text = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company;
            this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
