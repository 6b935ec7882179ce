namespace EvveNix
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchForAFenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitmapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem perftToolStripMenuItem;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip = new System.Windows.Forms.MenuStrip();
            actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            searchForAFenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            perftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { actionsToolStripMenuItem });
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(632, 24);
            menuStrip.TabIndex = 0;
            // 
            // actionsToolStripMenuItem
            // 
            actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { searchForAFenToolStripMenuItem, bitmapToolStripMenuItem, perftToolStripMenuItem });
            actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            actionsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            actionsToolStripMenuItem.Text = "Actions";
            // 
            // searchForAFenToolStripMenuItem
            // 
            searchForAFenToolStripMenuItem.Name = "searchForAFenToolStripMenuItem";
            searchForAFenToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            searchForAFenToolStripMenuItem.Text = "Search For A Fen...";
            searchForAFenToolStripMenuItem.Click += searchForAFenToolStripMenuItem_Click;
            // 
            // bitmapToolStripMenuItem
            // 
            bitmapToolStripMenuItem.Name = "bitmapToolStripMenuItem";
            bitmapToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            bitmapToolStripMenuItem.Text = "Bitmap...";
            bitmapToolStripMenuItem.Click += bitmapToolStripMenuItem_Click;
            // 
            // perftToolStripMenuItem
            // 
            perftToolStripMenuItem.Name = "perftToolStripMenuItem";
            perftToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            perftToolStripMenuItem.Text = "Perft...";
            perftToolStripMenuItem.Click += perftToolStripMenuItem_Click;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(632, 453);
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            Text = "[RELEASE] " + System.Windows.Forms.Application.ExecutablePath;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
