/*
 * Modal about dialog behind IAboutView: the constructor fills the localized labels, a caller adds
 * plugin names and sets MainAppVersion, then Show blocks in ShowDialog until OK closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ApplicationCore.About;
using DevExpress.XtraEditors;

namespace Gui.About
{
    internal partial class AboutForm : XtraForm, IAboutView
    {
        public AboutForm()
        {
            InitializeComponent();
            labelControl1.Text = AboutResource.DescriptionOfTheCompany;
            lblInstalledPlugins.Text = AboutResource.InstalledPlugins;
        }

        void IAboutView.AddItemToPluginsList(string item)
        {
            lbxPlugins.Items.Add(item);
        }

        void IAboutView.Show()
        {
            ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        public Version MainAppVersion
        {
            set
            {
                var linkTime = Assembly.GetExecutingAssembly().GetLinkerTime().ToShortDateString();
                // Text is DescriptionOfTheProgram1, a tab, the version, two tabs, the short link
                // date in parentheses, a line break, then DescriptionOfTheProgram2.
                leftText.Text = String.Format("{0}\t{1}\t\t({2})\r\n{3}",AboutResource.DescriptionOfTheProgram1,value,linkTime, AboutResource.DescriptionOfTheProgram2);
            }
        }
    }
}
