using System;
using System.Windows.Forms;

namespace SelreTor
{
    /// <summary>
    /// Asks again for the server address, user name and password after a failed sign-in; OK hands
    /// the three values back through server, username and password.
    /// </summary>
    public partial class frmBackendURL : Form
    {
        public string server;
        public string username;
        public string password;

        public frmBackendURL()
        {
            InitializeComponent();
        }

        public void SetValues(string server, string username, string password)
        {
            txtServer.Text = server;
            txtUsername.Text = username;
            txtPassword.Text = password;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            server = txtServer.Text;
            username = txtUsername.Text;
            password = txtPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
