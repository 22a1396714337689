using System;
using System.Reflection;
using System.Windows.Forms;

namespace GoTool_2.Forms
{
    /// <summary>
    /// Shows the program's name, its version (as the main window's title does) and its copyright.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();

            // Read from the program's own assembly: Mono's Control.ProductVersion is always 1.0.0.0.
            Assembly program = typeof(About).Assembly;
            Lbl_Name.Text = Attr<AssemblyProductAttribute>(program).Product + " V" + Attr<AssemblyInformationalVersionAttribute>(program).InformationalVersion;
            Lbl_Copyright.Text = Attr<AssemblyCopyrightAttribute>(program).Copyright;
        }

        private static T Attr<T>(Assembly assembly) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}
