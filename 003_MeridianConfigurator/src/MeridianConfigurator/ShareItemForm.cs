using System;
using System.Windows.Forms;

namespace MeridianConfigurator
{
    /// <summary>
    /// Asks for the user a menu is shared with. The caller fills GrandAccessTextBox with the
    /// current user and reads it back after the dialog: an empty box removes the share. Closing
    /// the window without OK puts the caller's text back, so nothing changes.
    /// </summary>
    public partial class ShareItemForm : Form
    {
        private string OrgGrandAccessUser = "";

        public ShareItemForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OrgGrandAccessUser = GrandAccessTextBox.Text;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            GrandAccessTextBox.Text = GrandAccessTextBox.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                GrandAccessTextBox.Text = OrgGrandAccessUser;
            }
            base.OnFormClosing(e);
        }
    }
}
