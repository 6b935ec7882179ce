/*
 * Windows Forms window that logs search progress as one grid row per report. Print is the
 * IStatsPrinter entry called from the search thread; it hands each report to PrintInOwnThread,
 * which turns the Stats counters into seconds, pawn units and percentages. Closing the window
 * detaches it from the master engine's search input and aborts that search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EvveNix
{
    public class SearchForm : Form, IStatsPrinter
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dataGridView;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn Depth;
        private DataGridViewTextBoxColumn Score;
        private DataGridViewTextBoxColumn PV;
        private DataGridViewTextBoxColumn Nodes;
        private DataGridViewTextBoxColumn QNodes;
        private DataGridViewTextBoxColumn HashLookUp;
        private DataGridViewTextBoxColumn HashMatch;
        private DataGridViewTextBoxColumn HashPerc;
        private DataGridViewTextBoxColumn CutOffPerc;
        private DataGridViewTextBoxColumn HashExactCutOffPerc;
        private DataGridViewTextBoxColumn HashUpperCutOffPerc;
        private DataGridViewTextBoxColumn HashLowerCutOffPerc;
        private DataGridViewTextBoxColumn PVSCount;
        private DataGridViewTextBoxColumn PVSSuccess;
        private DataGridViewTextBoxColumn PVSPerc;
        private DataGridViewTextBoxColumn PVNodePerc;
        private DataGridViewTextBoxColumn NonPVNodePerc;
        private DataGridViewTextBoxColumn NullMove;
        private DataGridViewTextBoxColumn NullMoveSuccess;
        private DataGridViewTextBoxColumn NullMovePerc;

        /// <summary>
        /// Builds the grid with its 21 read-only columns and wires the FormClosed handler; all of
        /// this happens inside InitializeComponent.
        /// </summary>
        public SearchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marshals to the UI thread with Invoke, which blocks the calling search thread until the
        /// row has been added. A report that races the closing of the window is dropped.
        /// </summary>
        public void Print(Stats stats,PVPath bestPath)
        {
            try
            {
                // Because the caller waits until this delegate has run, stats and bestPath are
                // read in full before the search thread continues.
                base.Invoke(new MethodInvoker(delegate {
                    if (!IsDisposed)
                        PrintInOwnThread(stats,bestPath);
                }));
            }
            catch (InvalidOperationException)
            {
                // The window is closed or its handle is gone (ObjectDisposedException included).
            }
        }

        //必ずMainThreadから実行する事
        private void PrintInOwnThread(Stats stats, PVPath bestPath)
        {
            // The exact, upper and lower cutoffs are summed to feed the CutOff(%) column; every
            // hash ratio in the row uses TransLookupCnt as its denominator.
            var hashCutOffCount = stats.TransExactCutOffCnt + stats.TransUpperCutOffCnt + stats.TransLowerCutOffCnt;
            // PV and non-PV counts share this total, so their two percentages add up to 100
            // whenever it is nonzero.
            var totalNodeCnt = stats.PVNodeCount+ stats.NonPVNodeCount;
            // Values must stay in the same order as the Columns.AddRange list, because Rows.Add
            // fills cells by position. Every ratio is computed in double, so a zero counter shows
            // NaN or Infinity instead of throwing. Score is divided by PawnValue[0], so a score of
            // twice that value shows as 2.000. Time is divided by 1000 for the Time(Secs) column.
            // The PV is rendered from the master engine's search colour.
            dataGridView.Rows.Add(
                stats.Time / 1000.0,
                (stats.Depth) + "/" + stats.MaxReachedPly,
                stats.Score / ((double)Piece.PawnValue[0]),
                bestPath.ToString(EnginePool.MasterEngine.Search.In.Color),
                stats.SearchNodes,
                stats.QuescientNodes,
                stats.TransLookupCnt,
                stats.TransLookupMatch,
                100.0 * stats.TransLookupMatch / stats.TransLookupCnt,
                100.0 * hashCutOffCount / stats.TransLookupCnt,
                100.0 * stats.TransExactCutOffCnt / stats.TransLookupCnt,
                100.0 * stats.TransUpperCutOffCnt / stats.TransLookupCnt,
                100.0 * stats.TransLowerCutOffCnt / stats.TransLookupCnt,
                stats.PVSSearchCount,
                stats.PVSSuccessCount,
                100.0 * stats.PVSSuccessCount / stats.PVSSearchCount,
                100.0 * stats.PVNodeCount / (totalNodeCnt),
                100.0 * stats.NonPVNodeCount / (totalNodeCnt),
                stats.NullMoveCount,
                stats.NullMoveSuccessCount,
                100.0 * stats.NullMoveSuccessCount / stats.NullMoveCount);
            // Highlights the newest row; the one before it goes back to the grid's colour.
            if (dataGridView.Rows.Count > 1)
                dataGridView.Rows[dataGridView.Rows.Count-2].DefaultCellStyle.BackColor= System.Drawing.Color.Empty;
            dataGridView.Rows[dataGridView.Rows.Count-1].DefaultCellStyle.BackColor= System.Drawing.Color.LightBlue;
        }

        private void CSearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window also aborts the master engine's search. Abort waits for the search,
            // which may itself wait in Print for this thread, so the wait runs on another thread.
            var search = EnginePool.MasterEngine.Search;
            // The printer is cleared only while it is still this window, so a printer installed
            // later is left in place.
            if (search.In.IStatsPrinter == this)
                search.In.IStatsPrinter = null;
            ThreadPool.QueueUserWorkItem(state => search.Abort());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Depth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nodes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QNodes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashLookUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashMatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CutOffPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashExactCutOffPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashUpperCutOffPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HashLowerCutOffPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PVSCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PVSSuccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PVSPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PVNodePerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NonPVNodePerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NullMove = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NullMoveSuccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NullMovePerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.CausesValidation = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Time,
            this.Depth,
            this.Score,
            this.PV,
            this.Nodes,
            this.QNodes,
            this.HashLookUp,
            this.HashMatch,
            this.HashPerc,
            this.CutOffPerc,
            this.HashExactCutOffPerc,
            this.HashUpperCutOffPerc,
            this.HashLowerCutOffPerc,
            this.PVSCount,
            this.PVSSuccess,
            this.PVSPerc,
            this.PVNodePerc,
            this.NonPVNodePerc,
            this.NullMove,
            this.NullMoveSuccess,
            this.NullMovePerc});
            this.dataGridView.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridView.Location = new System.Drawing.Point(12, 12);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(988, 483);
            this.dataGridView.TabIndex = 1;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = null;
            this.Time.DefaultCellStyle = dataGridViewCellStyle1;
            this.Time.Frozen = true;
            this.Time.HeaderText = "Time(Secs)";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Width = 85;
            // 
            // Depth
            // 
            this.Depth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.Depth.DefaultCellStyle = dataGridViewCellStyle2;
            this.Depth.Frozen = true;
            this.Depth.HeaderText = "Depth";
            this.Depth.Name = "Depth";
            this.Depth.ReadOnly = true;
            this.Depth.Width = 61;
            // 
            // Score
            // 
            this.Score.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = null;
            this.Score.DefaultCellStyle = dataGridViewCellStyle3;
            this.Score.Frozen = true;
            this.Score.HeaderText = "Score";
            this.Score.Name = "Score";
            this.Score.ReadOnly = true;
            this.Score.Width = 75;
            // 
            // PV
            // 
            this.PV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = null;
            this.PV.DefaultCellStyle = dataGridViewCellStyle4;
            this.PV.FillWeight = 200F;
            this.PV.Frozen = true;
            this.PV.HeaderText = "PrincipalVariation";
            this.PV.Name = "PV";
            this.PV.ReadOnly = true;
            this.PV.Width = 400;
            // 
            // Nodes
            // 
            this.Nodes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.Nodes.DefaultCellStyle = dataGridViewCellStyle5;
            this.Nodes.HeaderText = "Nodes";
            this.Nodes.Name = "Nodes";
            this.Nodes.ReadOnly = true;
            this.Nodes.Width = 63;
            // 
            // QNodes
            // 
            this.QNodes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.QNodes.DefaultCellStyle = dataGridViewCellStyle6;
            this.QNodes.HeaderText = "QNodes";
            this.QNodes.Name = "QNodes";
            this.QNodes.ReadOnly = true;
            this.QNodes.Width = 71;
            // 
            // HashLookUp
            // 
            this.HashLookUp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.HashLookUp.DefaultCellStyle = dataGridViewCellStyle7;
            this.HashLookUp.HeaderText = "HashLookUp";
            this.HashLookUp.Name = "HashLookUp";
            this.HashLookUp.ReadOnly = true;
            this.HashLookUp.Width = 74;
            // 
            // HashMatch
            // 
            this.HashMatch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.HashMatch.DefaultCellStyle = dataGridViewCellStyle8;
            this.HashMatch.HeaderText = "HashMatch";
            this.HashMatch.Name = "HashMatch";
            this.HashMatch.ReadOnly = true;
            this.HashMatch.Width = 70;
            // 
            // HashPerc
            // 
            this.HashPerc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.HashPerc.DefaultCellStyle = dataGridViewCellStyle9;
            this.HashPerc.HeaderText = "Hash(%)";
            this.HashPerc.Name = "HashPerc";
            this.HashPerc.ReadOnly = true;
            this.HashPerc.Width = 50;
            // 
            // CutOffPerc
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.CutOffPerc.DefaultCellStyle = dataGridViewCellStyle10;
            this.CutOffPerc.HeaderText = "CutOff(%)";
            this.CutOffPerc.Name = "CutOffPerc";
            this.CutOffPerc.ReadOnly = true;
            // 
            // HashExactCutOffPerc
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.HashExactCutOffPerc.DefaultCellStyle = dataGridViewCellStyle11;
            this.HashExactCutOffPerc.HeaderText = "HashExactCutOff(%)";
            this.HashExactCutOffPerc.Name = "HashExactCutOffPerc";
            this.HashExactCutOffPerc.ReadOnly = true;
            this.HashExactCutOffPerc.Width = 110;
            // 
            // HashUpperCutOffPerc
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.HashUpperCutOffPerc.DefaultCellStyle = dataGridViewCellStyle12;
            this.HashUpperCutOffPerc.HeaderText = "HashUpperCutOff(%)";
            this.HashUpperCutOffPerc.Name = "HashUpperCutOffPerc";
            this.HashUpperCutOffPerc.ReadOnly = true;
            this.HashUpperCutOffPerc.Width = 110;
            // 
            // HashLowerCutOffPerc
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.HashLowerCutOffPerc.DefaultCellStyle = dataGridViewCellStyle13;
            this.HashLowerCutOffPerc.HeaderText = "HashLowerCutOff(%)";
            this.HashLowerCutOffPerc.Name = "HashLowerCutOffPerc";
            this.HashLowerCutOffPerc.ReadOnly = true;
            this.HashLowerCutOffPerc.Width = 110;
            // 
            // PVSCount
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            dataGridViewCellStyle14.NullValue = null;
            this.PVSCount.DefaultCellStyle = dataGridViewCellStyle14;
            this.PVSCount.HeaderText = "PVSCount";
            this.PVSCount.Name = "PVSCount";
            this.PVSCount.ReadOnly = true;
            this.PVSCount.Width = 70;
            // 
            // PVSSuccess
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            this.PVSSuccess.DefaultCellStyle = dataGridViewCellStyle15;
            this.PVSSuccess.HeaderText = "PVSSuccess";
            this.PVSSuccess.Name = "PVSSuccess";
            this.PVSSuccess.ReadOnly = true;
            this.PVSSuccess.Width = 72;
            // 
            // PVSPerc
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            this.PVSPerc.DefaultCellStyle = dataGridViewCellStyle16;
            this.PVSPerc.HeaderText = "PVS(%)";
            this.PVSPerc.Name = "PVSPerc";
            this.PVSPerc.ReadOnly = true;
            this.PVSPerc.Width = 60;
            // 
            // PVNodePerc
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.PVNodePerc.DefaultCellStyle = dataGridViewCellStyle17;
            this.PVNodePerc.HeaderText = "PVNode(%)";
            this.PVNodePerc.Name = "PVNodePerc";
            this.PVNodePerc.ReadOnly = true;
            // 
            // NonPVNodePerc
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.NonPVNodePerc.DefaultCellStyle = dataGridViewCellStyle18;
            this.NonPVNodePerc.HeaderText = "NonPVNode(%)";
            this.NonPVNodePerc.Name = "NonPVNodePerc";
            this.NonPVNodePerc.ReadOnly = true;
            // 
            // NullMove
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N0";
            this.NullMove.DefaultCellStyle = dataGridViewCellStyle19;
            this.NullMove.HeaderText = "NullMove";
            this.NullMove.Name = "NullMove";
            this.NullMove.ReadOnly = true;
            this.NullMove.Width = 70;
            // 
            // NullMoveSuccess
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            this.NullMoveSuccess.DefaultCellStyle = dataGridViewCellStyle20;
            this.NullMoveSuccess.HeaderText = "NullMoveSuccess";
            this.NullMoveSuccess.Name = "NullMoveSuccess";
            this.NullMoveSuccess.ReadOnly = true;
            // 
            // NullMovePerc
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            this.NullMovePerc.DefaultCellStyle = dataGridViewCellStyle21;
            this.NullMovePerc.HeaderText = "NullMove(%)";
            this.NullMovePerc.Name = "NullMovePerc";
            this.NullMovePerc.ReadOnly = true;
            this.NullMovePerc.Width = 72;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 507);
            this.Controls.Add(this.dataGridView);
            this.Name = "SearchForm";
            this.Text = "SearchForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CSearchForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
