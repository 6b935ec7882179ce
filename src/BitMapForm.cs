/*
 * Parses a 0x-prefixed hexadecimal ulong typed by the user and writes a value for each of its 64
 * bit positions into the Sq0–Sq63 text boxes, looked up by name.
 */
using System;
using System.Windows.Forms;

namespace EvveNix
{
    public partial class BitMapForm : Form
    {
        public BitMapForm()
        {
            InitializeComponent();
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // Case-insensitive prefix check; Substring(2) relies on it, as || stops there without it.
            ulong UL;
            if (txtULong.Text.ToUpper().IndexOf("0X") != 0
                || !ulong.TryParse(txtULong.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out UL))
            {
                MessageBox.Show("Sayı hatalı. Örnek giriş:0x0080402010080500");
                return;
            }

            // Find searches nested controls, so the boxes inside the group box are reached;
            // renaming any SqN box leaves Find's result empty and makes [0] throw.
            for (int i = 0; i < 64; i++)
            {
                (this.Controls.Find("Sq" + i.ToString(), true)[0] as TextBox).Text = UL.GetBitAt(i).ToString();
            }


        }
    }
}
