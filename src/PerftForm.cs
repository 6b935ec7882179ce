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

            for (int i = 1; i <= depth; i++)
            {
                dataGridView.Rows.Add(i, eng.Pos.Perft(i));
                // Perft runs on the UI thread; this lets the grid repaint between depths.
                Application.DoEvents();
            }
            MessageBox.Show("Finished");

        }
    }
}
