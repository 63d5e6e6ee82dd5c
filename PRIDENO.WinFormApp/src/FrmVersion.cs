/*
 * Shows a fixed version label in a dialog that its confirm button closes.
 */
using System;
using System.Windows.Forms;

namespace PRIDENO.WinFormApp
{
    public partial class FrmVersion : Form
    {
        public FrmVersion()
        {
            InitializeComponent();
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
