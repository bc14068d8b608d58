// Stand-in for the point-of-sale host's object editor (UIACTIVEXLib.MenuCommandEdit): a plain
// window that lists the stored fields of the object it is given and stores what is changed.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PRESISTENTCOMLib;

namespace UIACTIVEXLib
{
    [ComImport, Guid("1C1FD0C1-2DA3-48D3-8E05-3E16BE45D01D"), CoClass(typeof(MenuCommandEditClass))]
    public interface MenuCommandEdit : IEditCommand
    {
    }

    public class MenuCommandEditClass : MenuCommandEdit
    {
        /// <summary>
        /// Shows the object's name and plain fields; on OK the edited values are set and the
        /// object is stored. Returns 1 on OK, 0 otherwise (and for an object that is no host row).
        /// </summary>
        public int Edit(object EditObj)
        {
            PersistentObject row = EditObj as PersistentObject;
            if (row == null)
                return 0;
            using (Form form = new Form())
            {
                form.Text = row.Name;
                form.Size = new Size(480, 360);
                form.StartPosition = FormStartPosition.CenterParent;
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
                grid.Columns.Add("Field", "Field");
                grid.Columns.Add("Value", "Value");
                grid.Columns[0].ReadOnly = true;
                grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                if (!row.Fields.ContainsKey("Name"))
                    grid.Rows.Add("Name", "");
                foreach (var field in row.Fields.Where(f => f.Value == null || (!(f.Value is Enum) && Type.GetTypeCode(f.Value.GetType()) != TypeCode.Object)))
                    grid.Rows.Add(field.Key, Convert.ToString(field.Value, CultureInfo.CurrentCulture));
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                if (form.ShowDialog() != DialogResult.OK)
                    return 0;
                grid.EndEdit();
                foreach (DataGridViewRow gridRow in grid.Rows)
                {
                    string field = (string)gridRow.Cells[0].Value;
                    string text = Convert.ToString(gridRow.Cells[1].Value, CultureInfo.CurrentCulture);
                    object old;
                    row.Fields.TryGetValue(field, out old);
                    try
                    {
                        row.Fields[field] = old == null ? text : Convert.ChangeType(text, old.GetType(), CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                        // A value that does not read as the field's type leaves the field as it was.
                    }
                }
                row.Update();
                return 1;
            }
        }
    }
}
