// Stand-in for the point-of-sale host's order-totals dialog (RESTAURANTUILib.RShowTotalOrdersDlg):
// a plain window that lists the stored orders of the waiter it is given, with their totals.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using UIACTIVEXLib;

namespace RESTAURANTUILib
{
    [ComImport, Guid("0E8153E3-4E85-4BF0-8777-F84895DB9495"), CoClass(typeof(RShowTotalOrdersDlgClass))]
    public interface RShowTotalOrdersDlg : IDialog
    {
    }

    public class RShowTotalOrdersDlgClass : RShowTotalOrdersDlg
    {
        public string Caption { get; set; }

        /// <summary>Shows the waiter's orders and waits until the window is closed; returns 1.</summary>
        public int ViewModal(object Object)
        {
            using (Form form = MakeForm(Object as RWaiter))
                form.ShowDialog();
            return 1;
        }

        /// <summary>Shows the waiter's orders in a window of their own; returns 1.</summary>
        public int View(object Object, int ParentWindow, int ViewInFrame)
        {
            MakeForm(Object as RWaiter).Show();
            return 1;
        }

        /// <summary>
        /// One line per order of the waiter (name, date, state, total with VAT) and the sum of
        /// the totals.
        /// </summary>
        private Form MakeForm(RWaiter waiter)
        {
            Form form = new Form();
            form.Text = Caption ?? (waiter == null ? "" : waiter.Name);
            form.Size = new Size(560, 380);
            ListView list = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            list.Columns.Add("Order", 200);
            list.Columns.Add("Date", 140);
            list.Columns.Add("State", 90);
            list.Columns.Add("Total", 90, HorizontalAlignment.Right);
            double sum = 0;
            if (waiter != null)
            {
                foreach (RMaterialOrderClass order in HostDatabase.Of("OrderServer").Rows.OfType<RMaterialOrderClass>().Where(o => o.IsStored && o.itsWaiter == waiter))
                {
                    // The sum over the order's lines of price x amount, with the line's VAT.
                    double total = order.Items.Items.OfType<RMaterialOrderItemClass>().Sum(i => i.Price * i.Amount * (1 + i.vat / 100));
                    sum += total;
                    list.Items.Add(new ListViewItem(new[] { order.Name, order.ordDate.ToString("g", CultureInfo.CurrentCulture), order.theOrderState.ToString(), total.ToString("N2", CultureInfo.CurrentCulture) }));
                }
            }
            list.Items.Add(new ListViewItem(new[] { "", "", "", sum.ToString("N2", CultureInfo.CurrentCulture) }));
            form.Controls.Add(list);
            return form;
        }
    }
}
