/*
 * A small dialog that copies the typed text into the static Versao and closes when Confirmar (also
 * its accept button) is pressed.
 */
using System;
using System.Windows.Forms;

namespace PriraVik
{
    public partial class frmVersao : Form
    {
        /// <summary>
        /// Static, so the caller can read it after the dialog is gone; it keeps the last confirmed
        /// value and starts empty.
        /// </summary>
        public static string Versao { get; set; } = "";

        public frmVersao()
        {
            InitializeComponent();
        }

        #region UI
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            Versao = txtVersao.Text;
            Close();
        }
        #endregion
    }
}
