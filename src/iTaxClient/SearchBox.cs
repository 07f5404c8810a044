/*
 * User control with a search box and a target drop-down that does no searching itself: its buttons
 * only raise FindNextClick or CloseClick, and the host reads SearchText and SelectedSearchTarget.
 */
namespace iTaxClient
{
    public partial class SearchBox : UserControl
    {
        public event EventHandler? FindNextClick;
        public event EventHandler? CloseClick;

        public SearchBox()
        {
            InitializeComponent();
        }

        public string SearchText
        {
            get => txtSearch.Text;
            set => txtSearch.Text = value;
        }

        public string SelectedSearchTarget => cmbSearchTarget.Text;

        public void SetSearchTargets(IEnumerable<string> targets)
        {
            cmbSearchTarget.Items.Clear();
            cmbSearchTarget.Items.AddRange(targets.ToArray<object>());
            // Selects the last target; an empty sequence gives Count - 1 = -1, which leaves
            // nothing selected.
            cmbSearchTarget.SelectedIndex = cmbSearchTarget.Items.Count - 1;
        }

        public void FocusInput()
        {
            txtSearch.Focus();
        }

        public void Clear()
        {
            txtSearch.Clear();
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            FindNextClick?.Invoke(this, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseClick?.Invoke(this, e);
        }
    }
}
