/*
 * Hosts plugin controls as pages of an XtraTabControl: Add gives each IGui control its own page,
 * stores it in the page Tag and hooks a resize handler that fits it to the page. MarkAsChanged and
 * Remove find the page through the control's Parent, so they act only on controls Add placed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using PluginGuiInterface;

namespace Gui.MainForm
{
    public class PluginGuiContainer
    {
        private readonly XtraTabControl tabControl;

        public PluginGuiContainer(XtraTabControl tab)
        {
            tabControl = tab;
        }

        public void BeginUpdate()
        {
            tabControl.BeginUpdate();
        }

        public void EndUpdate()
        {
            tabControl.EndUpdate();
        }

        public void Add(Control item)
        {
            var guiControl = item as IGui;
            // Controls without IGui are skipped silently, so no page is made.
            if (guiControl == null)
                return;
            var newPage = new XtraTabPage
                              {
                                  Name = item.ToString(),
                                  Text = guiControl.TabLabel,
                              };
            if (guiControl.Icon != null)
                newPage.Image = guiControl.Icon;
            newPage.Resize += XTraTabPage_Resize;
            newPage.Controls.Add(item);
            // XTraTabPage_Resize reads the control back from Tag.
            newPage.Tag = item;   
            tabControl.TabPages.Add(newPage);
        }

        public void MarkAsChanged(Control item, bool changed)
        {
            var tabPage = item.Parent as XtraTabPage;
            if (tabPage != null)
            {
                // Italic header when changed, regular (0) otherwise; each call builds a new Font
                // from the page font.
                FontStyle style = changed ? FontStyle.Italic : 0;
                tabPage.Appearance.Header.Font = new Font(tabPage.Font, style);
            }
        }

        private static void XTraTabPage_Resize(object sender, EventArgs e)
        {
            var page = sender as XtraTabPage;
            if (page != null)
            {
                var item = (Control)page.Tag;
                var clientWidth = page.ClientRectangle.Width;
                var clientHeight = page.ClientRectangle.Height;
                // A dimension is stretched only when the page is at least the minimum; a 600x400
                // page with minimum 800x300 keeps width 800 and sets height 400.
                if (item.MinimumSize.Width <= clientWidth)
                    item.Width = clientWidth;
                if (item.MinimumSize.Height <= clientHeight)
                    item.Height = clientHeight;

                // AutoScroll stays off only when the minimum width equals the client width and the
                // height equals the client height.
                page.AutoScroll = (item.MinimumSize.Width != clientWidth || item.Height != clientHeight);
            }
        }

        public void Remove(Control item)
        {
            var tabPage = item.Parent as XtraTabPage;
            if (tabPage != null)
                tabControl.TabPages.Remove(tabPage);
        }
    }
}
