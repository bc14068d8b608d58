using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using WinFormUserIterface;

namespace MeridianConfigurator
{
    /// <summary>
    /// Asks for the password that guards the shop's opening hours and closes with OK only when it
    /// is right. The password is kept as a SHA-256 hash in the current user's registry key of the
    /// product; while none is kept, the dialog asks for a new one twice and keeps it.
    /// </summary>
    public partial class PasswordForm : Form
    {
        private const string PasswordHashValue = "PasswordHash";

        private readonly string StoredPasswordHash;

        public PasswordForm()
        {
            InitializeComponent();

            StoredPasswordHash = "";
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(SettingsKey);
            if (rk != null)
            {
                StoredPasswordHash = rk.GetValue(PasswordHashValue) as string ?? "";
                rk.Close();
            }
            // A new password is typed twice; the confirm box shows only then.
            bool newPassword = string.IsNullOrEmpty(StoredPasswordHash);
            label2.Visible = newPassword;
            ConfirmPassword.Visible = newPassword;
            if (newPassword)
            {
                Text = "New password";
            }
        }

        private static string SettingsKey
        {
            get { return "Software\\ZaldavexSoftware\\{" + UserInterfaceTranslator.ProductGuid.ToString() + "}"; }
        }

        private static string PasswordHash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(StoredPasswordHash))
            {
                if (string.IsNullOrWhiteSpace(Password.Text))
                {
                    MessageBox.Show("Invalid password", Text);
                    return;
                }
                if (Password.Text != ConfirmPassword.Text)
                {
                    MessageBox.Show("Check confirm password", Text);
                    return;
                }
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(SettingsKey);
                rk.SetValue(PasswordHashValue, PasswordHash(Password.Text));
                rk.Close();
            }
            else if (PasswordHash(Password.Text) != StoredPasswordHash)
            {
                MessageBox.Show("Invalid password", Text);
                Password.Clear();
                Password.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
