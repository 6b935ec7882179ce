/*
 * Top-level MDI window whose Actions menu opens the FEN search, bitmap and perft windows as its
 * children.
 */
using System;
using System.Windows.Forms;

namespace EvveNix
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        public MainForm()
        {
            InitializeComponent();
        }

        private void searchForAFenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new child window, and earlier ones stay open.
            FenForm fenForm = new FenForm();
            fenForm.MdiParent = this;
            fenForm.Show();
        }

        private void bitmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BitMapForm bitMapForm = new BitMapForm();
            bitMapForm.MdiParent = this;
            bitMapForm.Show();
        }

        private void perftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PerftForm perftForm = new PerftForm();
            perftForm.MdiParent = this;
            perftForm.Show();
        }
    }
}
