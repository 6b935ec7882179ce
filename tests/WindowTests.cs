/*
 * UI tests that drive the application's forms through their named controls and menu items. The
 * constructor calls Boot.Engine, then shows a MainForm with a FenForm as its MDI child. Helpers
 * find controls by name, fill in and start the FenForm, and pump the message loop so that results
 * reaching the UI thread can arrive while a test waits. Each test ends by closing the main form.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvveNix.Tests
{
    public class WindowTests
    {
        private readonly MainForm main;
        private readonly FenForm fenForm;

        public WindowTests()
        {
            Boot.Engine();
            main = new MainForm();
            main.Show();
            fenForm = new FenForm { MdiParent = main };
            fenForm.Show();
        }

        private Control control(string name)
        {
            // Searches nested child controls too; indexing [0] throws if no control has that name,
            // so a renamed control fails the test here.
            return fenForm.Controls.Find(name, true)[0];
        }

        private void start(string fen, string seconds)
        {
            control("txtFen").Text = fen;
            control("txtSeconds").Text = seconds;
            ((Button)control("btnStart")).PerformClick();
        }

        /// <summary>
        /// Runs the window's messages until the condition holds or the time is up.
        /// </summary>
        private bool pump(Func<bool> until, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked before any pumping, so one that already holds returns at
            // once.
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Re-checked after the timeout so a success arriving on the last pass still counts.
            return until();
        }

        private SearchForm searchForm()
        {
            // Null until a SearchForm child exists, hence the null-conditional in the closing
            // test.
            return main.MdiChildren.OfType<SearchForm>().FirstOrDefault();
        }

        [Fact]
        public void ActionsMenuOpensTheForms()
        {
            var actions = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            Assert.Equal("Actions", actions.Text);
            foreach (ToolStripItem item in actions.DropDownItems)
                item.PerformClick();
            // Names are sorted so menu order is irrelevant; one FenForm comes from the
            // constructor.
            Assert.Equal(new[] { "BitMapForm", "FenForm", "FenForm", "PerftForm" }, main.MdiChildren.Select(f => f.GetType().Name).OrderBy(n => n));
            main.Close();
        }

        [Fact]
        public void PerftCountsOnceThoughStartIsClickedAgainAndStopsWhenClosed()
        {
            var perft = new PerftForm { MdiParent = main };
            perft.Show();
            perft.Controls.Find("txtFen", true)[0].Text = Const.InitialFen;
            perft.Controls.Find("txtDepth", true)[0].Text = "3";
            var start = (Button)perft.Controls.Find("button1", true)[0];
            var grid = (DataGridView)perft.Controls.Find("dataGridView", true)[0];
            int messages = 0;
            // A Windows Forms timer ticks on the UI thread while messages are processed, closing
            // and counting any modal form the perft run shows.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages++;
                    box.Close();
                }
            };
            closer.Start();
            // A second click that waited while depth 1 ran
            DataGridViewRowsAddedEventHandler clickAgain = null;
            // The handler unsubscribes before clicking, so only the first added row triggers the
            // extra click.
            clickAgain = (s, e) => { grid.RowsAdded -= clickAgain; start.PerformClick(); };
            grid.RowsAdded += clickAgain;
            start.PerformClick();
            // Depths 1 to 3 from the initial position give 20, 400 and 8902; three rows and one
            // modal form show the second click did not start another count.
            Assert.Equal(new long[] { 20, 400, 8902 }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells[1].Value)));
            Assert.Equal(1, messages);

            // Closes the form when the first row of the next run appears.
            grid.RowsAdded += (s, e) => perft.Close();
            start.PerformClick();
            closer.Stop();
            Assert.True(perft.IsDisposed);
            Assert.Equal(1, messages);
            main.Close();
        }

        [Fact]
        public void SearchForAnEpdFindsTheMateAndSaysItIsTheBestMove()
        {
            start("r1bqkbnr/pppp1ppp/2n5/4p3/2B1P3/5Q2/PPPP1PPP/RNB1K1NR w KQkq - bm Qxf7#", "1");
            Assert.True(pump(() => control("lblResult").Text.StartsWith("Best move"), 10000));
            Assert.Equal("Best move: f3f7 - the best move was found", control("lblResult").Text);
            Assert.True(searchForm().dataGridView.Rows.Count > 0);
            main.Close();
        }

        [Fact]
        public void ClosingTheSearchFormStopsTheSearch()
        {
            start(Const.InitialFen, "30");
            // More than two grid rows means the search is well under way before it is closed.
            Assert.True(pump(() => searchForm()?.dataGridView.Rows.Count > 2, 10000));
            var watch = Stopwatch.StartNew();
            searchForm().Close();
            Assert.True(pump(() => control("lblResult").Text.StartsWith("Best move"), 5000));
            // The search was given 30 seconds, so a result within 5 shows that closing the form
            // ended it.
            Assert.True(watch.ElapsedMilliseconds < 5000);
            main.Close();
        }
    }
}
