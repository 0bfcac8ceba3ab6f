// Stand-in for the maker's sign-in dialog: the server's address (here the stand-in server's data
// file), the email and the password, signing in through the driver.
using System;
using System.Drawing;
using System.Windows.Forms;
using OfficeClip.Interfaces.Driver.OfficeClip;

namespace OfficeClip.Interfaces.UserControl.LoginControl
{
    public class LoginForm : Form
    {
        private readonly OCDriver mDriver;
        private readonly TextBox txtUrl = new TextBox();
        private readonly TextBox txtEmail = new TextBox();
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };

        public LoginForm(OCDriver driver)
        {
            mDriver = driver;
            Text = "Sign In";
            ClientSize = new Size(380, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AddField("Server:", txtUrl, 15);
            AddField("Email:", txtEmail, 45);
            AddField("Password:", txtPassword, 75);
            Button btnOK = AddButton("OK", 110);
            Button btnCancel = AddButton("Cancel", 200);
            AddButton("Help", 290).Name = "btnHelp";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string Url { get { return txtUrl.Text; } set { txtUrl.Text = value; } }
        public string Email { get { return txtEmail.Text; } set { txtEmail.Text = value; } }
        public string Password { get { return txtPassword.Text; } set { txtPassword.Text = value; } }

        // Returns true when signed in, and throws with the reason otherwise.
        public bool Login()
        {
            mDriver.Login(Url, Email, Password);
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Login();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddField(string caption, TextBox box, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            box.Location = new Point(90, top);
            box.Width = 275;
            Controls.Add(box);
        }

        private Button AddButton(string caption, int left)
        {
            var button = new Button { Text = caption, Location = new Point(left, 112) };
            Controls.Add(button);
            return button;
        }
    }
}
