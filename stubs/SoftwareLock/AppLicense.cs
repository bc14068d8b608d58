// Stand-in for the AppLicense dialog of the maker's licence library SoftwareLock, written from
// its caller in 003. It reports that no licence is found for the application on this machine and
// shows the machine's lock code; it accepts no key.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoftwareLock
{
    public class AppLicense : Form
    {
        public AppLicense(Guid appGuid)
        {
            Text = "Licence";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 130);

            var message = new Label
            {
                Text = "No licence was found for application " + appGuid.ToString("B") + " on this computer.",
                Location = new Point(12, 12),
                Size = new Size(396, 36)
            };
            var codeLabel = new Label { Text = "Lock code:", Location = new Point(12, 56), AutoSize = true };
            var code = new TextBox
            {
                Text = Locker.CurrentAppLocker.GetLockCode(),
                ReadOnly = true,
                Location = new Point(90, 53),
                Width = 318
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(333, 92) };
            Controls.AddRange(new Control[] { message, codeLabel, code, ok });
            AcceptButton = ok;
        }
    }
}
