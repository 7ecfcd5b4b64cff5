/*
 * Builds a table editor from four child controls: the point grid on the left, the chart in the
 * middle, the status panel under the chart and the button column on the right. PluginGui holds
 * almost no state of its own. Its events hook up directly to the child controls, and most of its
 * properties write straight through to them. The only state kept across members is the plot model.
 * The grid's Points setter and the grid's ValueChanged event both redraw that model, so the
 * constructor creates it before either one can run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonsLib;
using DevExpress.XtraEditors;
using OxyPlot.WindowsForms;
using PluginGuiInterface;
using TableLinearisationControls;
using Point = System.Drawing.Point;

namespace TablePluginGui
{
    public class PluginGui : XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        private IContainer components;
        private PlotView plotView;
        private UserTableEditButtonsControl userTableEditButtonsControl;
        private UserTableStatusControl userTableStatusControl;
        private UserTableEditControl userTableEditControl;

        public PluginGui()
        {
            InitializeComponent();
            userTableEditControl.ValueChanged += userTableEditControl_ValueChanged;
            // The model must exist before anything sets Points, because both the Points setter and
            // the ValueChanged handler call AddPoints on it. InitializeComponent fills the grid
            // directly rather than through this Points property, so it runs safely before this
            // line.
            plotView.Model = Extension.CreatePlotModel();
        }

        /// <summary>
        /// Redraws the chart from the grid's current points on every edit. This keeps the plot in
        /// step with the grid without the host having to set Points again.
        /// </summary>
        void userTableEditControl_ValueChanged(TableEditorEventArgs e)
        {
            // The grid's Points getter parses each cell again on every call, so a cell whose text
            // is not a number is plotted as 0 until the user corrects it.
            plotView.Model.AddPoints(userTableEditControl.Points);
        }

        /// <summary>
        /// These events forward add and remove straight to the child controls. PluginGui never
        /// raises them itself, so a handler must be removed through the same property it was added
        /// with.
        /// </summary>
        public event EventHandler ButtonReadClicked
        {
            add { userTableEditButtonsControl.ButtonReadFromDeviceClicked += value; }
            remove { userTableEditButtonsControl.ButtonReadFromDeviceClicked -= value; }
        }

        public event EventHandler ButtonWriteClicked
        {
            add { userTableEditButtonsControl.ButtonWriteToDeviceClicked += value; }
            remove { userTableEditButtonsControl.ButtonWriteToDeviceClicked -= value; }
        }

        /// <summary>
        /// External subscribers join the same grid event that the constructor already uses. The
        /// chart therefore updates on edits whether or not the host listens.
        /// </summary>
        public event TableEditorEventHandler PointChanged
        {
            // Handlers run in the order they were added, so the chart handler from the constructor
            // runs before any host handler. The grid colours the edited cells from the event args
            // only after every handler has returned, so the last handler to set the flags decides
            // the colours.
            add { userTableEditControl.ValueChanged += value; }
            remove { userTableEditControl.ValueChanged -= value; }
        }

        public event EventHandler InsertClicked
        {
            add { userTableEditButtonsControl.ButtonInsertClicked += value; }
            remove { userTableEditButtonsControl.ButtonInsertClicked -= value; }
        }

        public event EventHandler RemoveClicked
        {
            add { userTableEditButtonsControl.ButtonRemoveClicked += value; }
            remove { userTableEditButtonsControl.ButtonRemoveClicked -= value; }
        }

        public event EventHandler SortClicked
        {
            add { userTableEditButtonsControl.ButtonSortClicked += value; }
            remove { userTableEditButtonsControl.ButtonSortClicked -= value; }
        }

        public event EventHandler AddNewClicked
        {
            add { userTableEditButtonsControl.ButtonNewClicked += value; }
            remove { userTableEditButtonsControl.ButtonNewClicked -= value; }
        }

        public event EventHandler OpenClicked
        {
            add { userTableEditButtonsControl.ButtonOpenClicked += value; }
            remove { userTableEditButtonsControl.ButtonOpenClicked -= value; }
        }

        public event EventHandler SaveClicked
        {
            add { userTableEditButtonsControl.ButtonSaveClicked += value; }
            remove { userTableEditButtonsControl.ButtonSaveClicked -= value; }
        }

        public CommonsLib.Point[] Points
        {
            // Each call returns a new array built from the grid cells, so changing that array
            // leaves the grid and the chart as they are.
            get { return userTableEditControl.Points; }
            // Assigning here updates both the grid and the chart. Setting the grid alone would
            // leave the chart stale.
            set
            {
                userTableEditControl.Points = value;
                // The value is passed on unchanged. The grid treats null as an empty table.
                plotView.Model.AddPoints(value);
            }
        }

        public int SelectedPointIndex
        {
            // Returns -1 when the grid has no current cell.
            get { return userTableEditControl.FocusedPointIndex; }
        }

        /// <summary>
        /// Write-only pass-throughs: the status control holds the text, and this class keeps no
        /// copy.
        /// </summary>
        public string TableInfo
        {
            set { userTableStatusControl.StatusInfo = value; }
        }

        public string TableStatus
        {
            set { userTableStatusControl.Status = value; }
        }

        public string TableDimensions
        {
            set { userTableStatusControl.Dimensions = value; }
        }

        public string LabelX
        {
            set { userTableEditControl.LabelX = value; }
        }

        public string LabelY
        {
            set { userTableEditControl.LabelY = value; }
        }

        public string XValueFormat
        {
            // Setting a format rebuilds every row from the points last assigned to the grid, not
            // from the edited cells. For example, with "0.000" the value 12.5 is shown as 12.500,
            // using the current culture's decimal separator. Null means the general format.
            set { userTableEditControl.XValueFloatFormat = value; }
        }

        public string YValueFormat
        {
            set { userTableEditControl.YValueFloatFormat = value; }
        }

        public string TabLabel { get; set; }

        public Image Icon { get; set; }

        /// <summary>
        /// Only the help provider passed in learns this keyword; other providers are not affected.
        /// </summary>
        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            // HelpNavigator.Topic makes the help provider open this keyword as a topic path inside
            // its help file.
            helpProvider.SetHelpKeyword(this, "tabs\\LinWe.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        public bool InsertButtonEnabled
        {
            get { return userTableEditButtonsControl.InsertButtonEnabled; }
            set { userTableEditButtonsControl.InsertButtonEnabled = value; }
        }

        public bool RemoveButtonEnabled
        {
            get { return userTableEditButtonsControl.RemoveButtonEnabled; }
            set { userTableEditButtonsControl.RemoveButtonEnabled = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when Dispose is called from code (disposing is true),
            // not during finalisation.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The anchors set the layout: the grid keeps its width and grows only in height, the
        /// buttons stay on the right edge, the status panel stays at the bottom, and the chart
        /// stretches in both directions. The "_" status texts are placeholders until the presenter
        /// calls UpdateView. SuspendLayout and ResumeLayout(false) group these settings into a
        /// single layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            userTableEditButtonsControl = new UserTableEditButtonsControl();
            userTableStatusControl = new UserTableStatusControl();
            userTableEditControl = new UserTableEditControl();
            plotView = new PlotView();
            SuspendLayout();
            // 
            // userTableEditButtonsControl
            // 
            userTableEditButtonsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            userTableEditButtonsControl.InsertButtonEnabled = true;
            userTableEditButtonsControl.InsertButtonVisible = true;
            userTableEditButtonsControl.Location = new Point(770, 3);
            userTableEditButtonsControl.Name = "userTableEditButtonsControl";
            userTableEditButtonsControl.NewButtonVisible = true;
            userTableEditButtonsControl.OpenButtonVisible = true;
            userTableEditButtonsControl.ReadFromDeviceButtonVisible = true;
            userTableEditButtonsControl.RemoveButtonEnabled = true;
            userTableEditButtonsControl.RemoveButtonVisible = true;
            userTableEditButtonsControl.SaveButtonVisible = true;
            userTableEditButtonsControl.Size = new Size(134, 577);
            userTableEditButtonsControl.SortButtonVisible = true;
            userTableEditButtonsControl.TabIndex = 1;
            userTableEditButtonsControl.WriteToDeviceButtonVisible = true;
            // 
            // userTableStatusControl
            // 
            userTableStatusControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            userTableStatusControl.Dimensions = "_";
            userTableStatusControl.Location = new Point(203, 466);
            userTableStatusControl.Name = "userTableStatusControl";
            userTableStatusControl.Size = new Size(561, 114);
            userTableStatusControl.Status = "_";
            userTableStatusControl.StatusInfo = "_";
            userTableStatusControl.TabIndex = 2;
            // 
            // userTableEditControl
            // 
            userTableEditControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            userTableEditControl.LabelX = "X [%]";
            userTableEditControl.LabelY = "Y [%]";
            userTableEditControl.Location = new Point(3, 3);
            userTableEditControl.Name = "userTableEditControl";
            userTableEditControl.Points = new CommonsLib.Point[0];
            userTableEditControl.Size = new Size(194, 577);
            userTableEditControl.TabIndex = 3;
            userTableEditControl.XValueFloatFormat = (string) null;
            userTableEditControl.YValueFloatFormat = (string) null;
            // 
            // plotView
            // 
            plotView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            plotView.Location = new Point(203, 10);
            plotView.Margin = new Padding(10);
            plotView.Name = "plotView";
            plotView.PanCursor = Cursors.Hand;
            plotView.Size = new Size(554, 443);
            plotView.TabIndex = 4;
            plotView.ZoomHorizontalCursor = Cursors.SizeWE;
            plotView.ZoomRectangleCursor = Cursors.SizeNWSE;
            plotView.ZoomVerticalCursor = Cursors.SizeNS;
            // 
            // PluginGui
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(userTableEditControl);
            Controls.Add(userTableStatusControl);
            Controls.Add(plotView);
            Controls.Add(userTableEditButtonsControl);
            MinimumSize = new Size(700, 480);
            Name = "PluginGui";
            Size = new Size(907, 583);
            ResumeLayout(false);
        }
    }
}
