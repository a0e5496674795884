using PrintServerLib;
using System;
using System.Windows.Forms;

namespace FenteDor
{
    /// <summary>
    /// Asks for the login code and logs this PC in with it. The window stays open until a code is
    /// accepted (DialogResult OK) or it is cancelled.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string loginKod = txtLoginKod.Text.Trim();
            if (loginKod == string.Empty)
            {
                lblMessage.Text = "יש להזין קוד כניסה";
                return;
            }
            // TryLogIn fills GlobalVars_L, which the web-service calls that follow read.
            PrintServerLib.GlobalVars.LoginStatus status = GenericFunctions.TryLogIn(GlobalVars.MacAddress, loginKod);
            if (status == PrintServerLib.GlobalVars.LoginStatus.ServerError)
            {
                lblMessage.Text = "אין תקשורת עם השרת";
                return;
            }
            if (status != PrintServerLib.GlobalVars.LoginStatus.LoginOk)
            {
                lblMessage.Text = "קוד כניסה שגוי";
                return;
            }
            GlobalVars.Lk_LoginKod = loginKod;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
