/*
 * Fills the About dialog's title and labels from the assembly attributes exposed by AssemblyInfo.
 * This happens after InitializeComponent has created the labels these assignments need.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            this.Text = "About " + AssemblyInfo.AssemblyTitle;
            this.labelProductName.Text = AssemblyInfo.AssemblyProduct;
            this.labelVersion.Text = "Version " + AssemblyInfo.AssemblyVersion;
            this.labelCopyright.Text = AssemblyInfo.AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyInfo.AssemblyCompany;
            this.textBoxDescription.Text = AssemblyInfo.AssemblyDescription;
        }
    }
}
