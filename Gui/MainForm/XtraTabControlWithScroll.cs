/*
 * Ctrl state comes from key events and decides what the wheel changes; header width is read from
 * and written back to application Settings, so a dragged width persists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Gui.Properties;

namespace Gui.MainForm
{
    /// <summary>
    /// Tab strip that scrolls its headers with the mouse wheel and, once AddSplitterTabs is called,
    /// lets the header width be dragged.
    /// </summary>
    public class XtraTabControlWithScroll : XtraTabControl
    {
        private bool _controlIsPressed;

        public XtraTabControlWithScroll()
        {
            // Both handlers store e.Control, so the flag follows Ctrl at each press or release
            // this control receives.
            KeyDown += (_, e) => _controlIsPressed =  e.Control;
            KeyUp += (_, e) => _controlIsPressed = e.Control;
            MouseWheel += HandleMouseWheel;
        }

        public void AddSplitterTabs()
        {
            TabPageWidth = Settings.Default.TabWigth;
            MouseMove += (_, e) =>
                             {
                                 // Hot zone is 30 px wide, starting 5 px left of the page client
                                 // area and 20 px taller; client X=150 covers 145 to 174.
                                 var defaultrec = new Rectangle(PageClientBounds.X - 5, PageClientBounds.Y, 30, PageClientBounds.Height + 20);
                                 // Once the cursor is VSplit, dragging continues outside the zone.
                                 if (defaultrec.Contains(e.X, e.Y) || Cursor.Current == Cursors.VSplit)
                                 {
                                     Cursor.Current = Cursors.VSplit;
                                     int xRightTabsLimit = Width - 50;
                                     // Drags stop 50 px short of the right edge; width is pointer
                                     // X minus 10, so X=210 sets 200, saved on every move.
                                     if (e.Button == MouseButtons.Left && e.X <= xRightTabsLimit)
                                     {
                                         TabPageWidth = e.X - 10;
                                         Settings.Default.TabWigth = e.X - 10;
                                         Settings.Default.Save();
                                     }
                                 }
                                 else
                                     Cursor.Current = Cursors.Default;
                             };
        }
    
        private void HandleMouseWheel(object sender, MouseEventArgs e)
        {
            // Positive Delta (wheel up) steps to the previous index, negative to the next.
            if (_controlIsPressed)
                SelectedTabPageIndex = e.Delta > 0 ? SelectedTabPageIndex - 1 : SelectedTabPageIndex + 1;
            else
                FirstVisiblePageIndex = e.Delta > 0 ? FirstVisiblePageIndex - 1 : FirstVisiblePageIndex + 1;
        }
    }
}
