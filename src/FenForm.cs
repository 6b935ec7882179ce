using System;
using System.Threading;
using System.Windows.Forms;

namespace EvveNix
{
    /// <summary>
    /// Searches a FEN (or an EPD line with bm) for a number of seconds; the progress rows go to a
    /// new SearchForm, the best move to this window.
    /// </summary>
    public partial class FenForm : Form
    {
        public FenForm()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtFen.Text == "")
            {
                MessageBox.Show("No FEN");
                return;
            }
            // A failed parse leaves 0 seconds: no time limit, the search runs until its window is closed.
            Int32.TryParse(txtSeconds.Text, out int seconds);
            var eng = EnginePool.MasterEngine;
            eng.Init();
            eng.Pos.LoadFen(txtFen.Text);

            var searchForm = new SearchForm();
            searchForm.MdiParent = MdiParent;
            searchForm.Show();
            eng.Search.In.IStatsPrinter = searchForm;
            eng.Search.In.Color = eng.Pos.SideToMove;
            TimeManager.SetMoveTime(seconds * 1000L);
            lblResult.Text = "Searching...";

            var finished = new ManualResetEvent(false);
            eng.Search.Start(finished);
            ThreadPool.RegisterWaitForSingleObject(finished, (state, timedOut) =>
            {
                if (!IsDisposed)
                    BeginInvoke(new MethodInvoker(showResult));
            }, null, -1, true);
        }

        private void showResult()
        {
            var eng = EnginePool.MasterEngine;
            var bestPath = eng.Search.Out.BestPath;
            if (bestPath.Length == 0)
            {
                lblResult.Text = "No move found";
                return;
            }
            int move = bestPath.Moves[0];
            var result = "Best move: " + move.ToMoveString();
            if (eng.Pos.Fen.BestMoves != null)
                result += Array.IndexOf(eng.Pos.Fen.BestMoves, move) >= 0 ? " - the best move was found" : " - not the best move";
            lblResult.Text = result;
        }
    }
}
