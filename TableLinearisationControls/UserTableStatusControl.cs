namespace TableLinearisationControls
{
    /// <summary>
    /// Shows the state of the table being edited: its status, a longer information text and its
    /// dimensions.
    /// </summary>
    public partial class UserTableStatusControl : DevExpress.XtraEditors.XtraUserControl
    {
        public UserTableStatusControl()
        {
            InitializeComponent();
        }

        public string Status
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        public string StatusInfo
        {
            get { return lblStatusInfo.Text; }
            set { lblStatusInfo.Text = value; }
        }

        public string Dimensions
        {
            get { return lblDimensions.Text; }
            set { lblDimensions.Text = value; }
        }
    }
}
