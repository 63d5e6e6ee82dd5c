using System;
using System.Windows.Forms;
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.WinFormApp
{
    public partial class FrmPassword : Form
    {
        /// <summary>
        /// Raised once the right password is given; the main form then switches on factory mode.
        /// </summary>
        public delegate void TransParam();
        public event TransParam TransparamEventHandler;

        public FrmPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The password is config.ini's [Param] Password. A wrong or empty one keeps the form open.
        /// </summary>
        private void btn确定_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPassword.Text))
            {
                CChangeControl.MsgboxInUI(this, "请输入密码！", MsgboxType.Warning);
                txtPassword.Focus();
                return;
            }
            if (txtPassword.Text != IniFileHelper.ReadValue("Param", "Password", FrmSerialPortSet.inifilePath))
            {
                CChangeControl.MsgboxInUI(this, "密码错误！", MsgboxType.Error);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            if (TransparamEventHandler != null)
            {
                TransparamEventHandler();
            }
            Close();
        }
    }
}
