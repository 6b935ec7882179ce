using System;
using System.Windows.Forms;

namespace EvveNix
{
    public partial class PerftForm : Form
    {
        public PerftForm()
        {
            InitializeComponent();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (txtFen.Text == "")
            {
                MessageBox.Show("No FEN");
                return;
            }
            // A failed parse leaves depth 0, so no row is added and only "Finished" is shown.
            Int32.TryParse(txtDepth.Text, out int depth);
            var eng = EnginePool.MasterEngine;
            eng.Init();
            eng.Pos.LoadFen(txtFen.Text);

            dataGridView.Rows.Clear();

            // Start stays off while the count runs, as DoEvents below would let a second click
            // restart it on the same engine and grid.
            button1.Enabled = false;
            for (int i = 1; i <= depth; i++)
            {
                dataGridView.Rows.Add(i, eng.Pos.Perft(i));
                // Perft runs on the UI thread; this lets the grid repaint between depths.
                Application.DoEvents();
                if (IsDisposed)     // closed meanwhile: its grid is gone
                    return;
            }
            button1.Enabled = true;
            MessageBox.Show("Finished");

        }
    }
}
