/*
 * Login dialog that authenticates or registers a user through the IMeridianMenus service and hands
 * back the resulting credential. Both paths close the form with DialogResult.OK only when the
 * service returns a non-empty Guid, which the caller then reads from CredentialID. The service
 * client is built on first use and reused for the life of the form.
 */
using System;
using System.ServiceModel;
using System.Net.Http.Headers;
using System.Windows.Forms;
using MeridianConfigurator.WebMeridianMenusService;

namespace MeridianConfigurator
{
    public partial class LoginForm : Form
    {
        internal Guid CredentialID;
        internal static string _ServerURL;

        private IMeridianMenus _MeridianMenus;
        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the call is swallowed and the form stays open; an empty Guid
                // also leaves it open. Neither case shows a message.
                CredentialID = MeridianMenus.Login(UserName.Text, Password.Text);
                if (CredentialID != Guid.Empty)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void NewBtn_Click(object sender, EventArgs e)
        {
            // Grows the form by 122 pixels to reveal the registration fields. The Login and New
            // buttons are hidden, so Register is the only way forward from here.
            this.Height += 122;
            NewUserPanel.Visible = true;
            LoginBtn.Visible = false;
            NewBtn.Visible = false;
        }

        private void RegisterBtn_Click(object sender, EventArgs e)
        {
            // Checks run in order. A blank user name does nothing, then a name the service already
            // knows, an empty password and a mismatched confirmation each show a message and stop
            // before RegisterUser is called.
            if (!string.IsNullOrWhiteSpace(UserName.Text))
            {
                if (MeridianMenus.UserExist(UserName.Text))
                {
                    MessageBox.Show("Υπάρχει καταχωρημένος χρήστης με αυτό το όνομα", "User registration");
                    return;
                }
                if (string.IsNullOrWhiteSpace(Password.Text))
                {
                    MessageBox.Show("Invalid password", "User registration");
                    return;
                }
                if (Password.Text != ConfirmPassword.Text)
                {
                    MessageBox.Show("Check confirm password", "User registration");
                    return;
                }
                CredentialID = MeridianMenus.RegisterUser(UserName.Text, Password.Text, OrganizationName.Text, Vat.Text, Address.Text);
                if (CredentialID != Guid.Empty)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
        }

        public static  string ServerURL
        {
            get
            {
               _ServerURL = "http://localhost:23516/";
                return _ServerURL;
            }
        }

        private IMeridianMenus MeridianMenus
        {
            get
            {
                if (_MeridianMenus == null)
                {
                    // Receive allows 10 minutes, while open, close and send allow 1 minute each;
                    // replies are capped at 65536 bytes.
                    BasicHttpBinding serviceBinding = new BasicHttpBinding()
                    {
                        Name = "Name your binding here",
                        CloseTimeout = new TimeSpan(0, 1, 0),
                        OpenTimeout = new TimeSpan(0, 1, 0),
                        ReceiveTimeout = new TimeSpan(0, 10, 0),
                        SendTimeout = new TimeSpan(0, 1, 0),
                        AllowCookies = false,
                        BypassProxyOnLocal = false,
                        HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                        MaxBufferSize = 65536,
                        MaxBufferPoolSize = 524288,
                        MaxReceivedMessageSize = 65536,
                        MessageEncoding = WSMessageEncoding.Text,
                        TransferMode = TransferMode.Buffered,
                        UseDefaultWebProxy = true
                    };

                    // The endpoint comes from PriceListEx.ServerURL and is read once, when the
                    // client is first built.
                    EndpointAddress serviceAddress = new EndpointAddress(PriceListEx.ServerURL);
                    _MeridianMenus = new MeridianMenusClient(serviceBinding, serviceAddress);
                }
                return _MeridianMenus;
            }
        }
    }
}
