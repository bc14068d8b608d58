using System;
using System.Windows.Forms;

namespace MeridianConfigurator
{
    /// <summary>
    /// Asks which of several price-list products a web-menu entry stands for. The caller puts the
    /// entry's "Category-->Name" in MenuProduct, the candidates in ProductSelection, and reads
    /// ProductSelection.SelectedItem after an OK.
    /// </summary>
    public partial class ProductSelectionForm : Form
    {
        public ProductSelectionForm()
        {
            InitializeComponent();
        }

        private void ProductSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            OkBtn.Enabled = ProductSelection.SelectedItem != null;
        }

        private void ProductSelection_DoubleClick(object sender, EventArgs e)
        {
            if (ProductSelection.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
