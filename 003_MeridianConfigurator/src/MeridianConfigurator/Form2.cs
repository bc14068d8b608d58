/*
 * Lets the user set an opening period for each day of the week, where a day's pair of public time
 * pickers can be filled from the general from/to pickers in the top group. Each day's check box
 * handler runs on every toggle but acts only when the box ends up checked, copying the general
 * times into that day's pair; unchecking leaves the day's times as they are. Since the boxes start
 * checked, a day picks up the current general times only after being unchecked and checked again.
 * The Save button carries DialogResult.OK, and the pickers and boxes are public, so they can be
 * read from outside the form.
 */
using System;
using System.Windows.Forms;

namespace MeridianConfigurator
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            // Must run first: it creates the controls the handlers use and attaches the handlers
            // to their events.
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies through Text, so the time shown in the general pickers is parsed into Monday's
        /// pickers; e.g. general 09:00 to 17:00 gives Monday 09:00 to 17:00 when the box is
        /// checked.
        /// </summary>
        private void Monday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Monday.Checked == true) {
                MondayFrom.Text = GeneralFrom.Text;
                MondayTo.Text = GeneralTo.Text;
             }
        }

        private void Save_Click(object sender, EventArgs e)
        {

        }

        private void MondayTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void TuesdayFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void TueTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void WedFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ThuFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void WedTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ThuTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void SatFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void FriFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void SatTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void FriTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void SunFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void SunTo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void MondayFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void Tuesday_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same copy for Tuesday, whose pair is named TuesdayFrom and TueTo, so each handler's
            // pickers must be matched by hand.
            if (Tuesday.Checked == true)
            {
                TuesdayFrom.Text = GeneralFrom.Text;
                TueTo.Text = GeneralTo.Text;
            }
        }

        private void Wednesday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Wednesday.Checked == true)
            {
                WedFrom.Text = GeneralFrom.Text;
                WedTo.Text = GeneralTo.Text;
            }
        }

        private void Thursday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Thursday.Checked == true)
            {
                ThuFrom.Text = GeneralFrom.Text;
                ThuTo.Text = GeneralTo.Text;
            }
        }

        private void Friday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Friday.Checked == true)
            {
                FriFrom.Text = GeneralFrom.Text;
                FriTo.Text = GeneralTo.Text;
            }
        }

        private void Saterday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Saterday.Checked == true)
            {
                SatFrom.Text = GeneralFrom.Text;
                SatTo.Text = GeneralTo.Text;
            }
        }

        /// <summary>
        /// Last of the seven copies; setting the pickers' Text also raises their ValueChanged
        /// events.
        /// </summary>
        private void Sunday_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Sunday.Checked == true)
            {
                SunFrom.Text = GeneralFrom.Text;
                SunTo.Text = GeneralTo.Text;
            }
        }

        private void FromTime_Click(object sender, EventArgs e)
        {

        }
    }
}
