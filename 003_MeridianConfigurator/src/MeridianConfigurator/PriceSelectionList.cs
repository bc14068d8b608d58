/*
 * When shown modally, changing the list box selection sets DialogResult to OK, which closes the
 * dialog immediately.
 */
using System;
using System.Windows.Forms;

namespace MeridianConfigurator
{
    public partial class PriceSelectionList : Form
    {
        public PriceSelectionList()
        {
            InitializeComponent();
        }

        private void ListBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
