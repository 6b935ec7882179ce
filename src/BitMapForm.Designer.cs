namespace EvveNix {
    partial class BitMapForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtULong = new System.Windows.Forms.TextBox();
            this.ShowButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Sq7 = new System.Windows.Forms.TextBox();
            this.Sq6 = new System.Windows.Forms.TextBox();
            this.Sq5 = new System.Windows.Forms.TextBox();
            this.Sq4 = new System.Windows.Forms.TextBox();
            this.Sq3 = new System.Windows.Forms.TextBox();
            this.Sq2 = new System.Windows.Forms.TextBox();
            this.Sq1 = new System.Windows.Forms.TextBox();
            this.Sq0 = new System.Windows.Forms.TextBox();
            this.Sq15 = new System.Windows.Forms.TextBox();
            this.Sq14 = new System.Windows.Forms.TextBox();
            this.Sq13 = new System.Windows.Forms.TextBox();
            this.Sq12 = new System.Windows.Forms.TextBox();
            this.Sq11 = new System.Windows.Forms.TextBox();
            this.Sq10 = new System.Windows.Forms.TextBox();
            this.Sq9 = new System.Windows.Forms.TextBox();
            this.Sq8 = new System.Windows.Forms.TextBox();
            this.Sq23 = new System.Windows.Forms.TextBox();
            this.Sq22 = new System.Windows.Forms.TextBox();
            this.Sq21 = new System.Windows.Forms.TextBox();
            this.Sq20 = new System.Windows.Forms.TextBox();
            this.Sq19 = new System.Windows.Forms.TextBox();
            this.Sq18 = new System.Windows.Forms.TextBox();
            this.Sq17 = new System.Windows.Forms.TextBox();
            this.Sq16 = new System.Windows.Forms.TextBox();
            this.Sq31 = new System.Windows.Forms.TextBox();
            this.Sq30 = new System.Windows.Forms.TextBox();
            this.Sq29 = new System.Windows.Forms.TextBox();
            this.Sq28 = new System.Windows.Forms.TextBox();
            this.Sq27 = new System.Windows.Forms.TextBox();
            this.Sq26 = new System.Windows.Forms.TextBox();
            this.Sq25 = new System.Windows.Forms.TextBox();
            this.Sq24 = new System.Windows.Forms.TextBox();
            this.Sq39 = new System.Windows.Forms.TextBox();
            this.Sq38 = new System.Windows.Forms.TextBox();
            this.Sq37 = new System.Windows.Forms.TextBox();
            this.Sq36 = new System.Windows.Forms.TextBox();
            this.Sq35 = new System.Windows.Forms.TextBox();
            this.Sq34 = new System.Windows.Forms.TextBox();
            this.Sq33 = new System.Windows.Forms.TextBox();
            this.Sq32 = new System.Windows.Forms.TextBox();
            this.Sq47 = new System.Windows.Forms.TextBox();
            this.Sq46 = new System.Windows.Forms.TextBox();
            this.Sq45 = new System.Windows.Forms.TextBox();
            this.Sq44 = new System.Windows.Forms.TextBox();
            this.Sq43 = new System.Windows.Forms.TextBox();
            this.Sq42 = new System.Windows.Forms.TextBox();
            this.Sq41 = new System.Windows.Forms.TextBox();
            this.Sq40 = new System.Windows.Forms.TextBox();
            this.Sq55 = new System.Windows.Forms.TextBox();
            this.Sq54 = new System.Windows.Forms.TextBox();
            this.Sq53 = new System.Windows.Forms.TextBox();
            this.Sq52 = new System.Windows.Forms.TextBox();
            this.Sq51 = new System.Windows.Forms.TextBox();
            this.Sq50 = new System.Windows.Forms.TextBox();
            this.Sq49 = new System.Windows.Forms.TextBox();
            this.Sq48 = new System.Windows.Forms.TextBox();
            this.Sq63 = new System.Windows.Forms.TextBox();
            this.Sq62 = new System.Windows.Forms.TextBox();
            this.Sq61 = new System.Windows.Forms.TextBox();
            this.Sq60 = new System.Windows.Forms.TextBox();
            this.Sq59 = new System.Windows.Forms.TextBox();
            this.Sq58 = new System.Windows.Forms.TextBox();
            this.Sq57 = new System.Windows.Forms.TextBox();
            this.Sq56 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtULong
            // 
            this.txtULong.Location = new System.Drawing.Point(83, 45);
            this.txtULong.Name = "txtULong";
            this.txtULong.Size = new System.Drawing.Size(260, 20);
            this.txtULong.TabIndex = 0;
            this.txtULong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ShowButton
            // 
            this.ShowButton.Location = new System.Drawing.Point(349, 45);
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Size = new System.Drawing.Size(111, 23);
            this.ShowButton.TabIndex = 1;
            this.ShowButton.Text = "Show";
            this.ShowButton.UseVisualStyleBackColor = true;
            this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ulong Value (Exp : 0x0080402010080500)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Sq7);
            this.groupBox1.Controls.Add(this.Sq6);
            this.groupBox1.Controls.Add(this.Sq5);
            this.groupBox1.Controls.Add(this.Sq4);
            this.groupBox1.Controls.Add(this.Sq3);
            this.groupBox1.Controls.Add(this.Sq2);
            this.groupBox1.Controls.Add(this.Sq1);
            this.groupBox1.Controls.Add(this.Sq0);
            this.groupBox1.Controls.Add(this.Sq15);
            this.groupBox1.Controls.Add(this.Sq14);
            this.groupBox1.Controls.Add(this.Sq13);
            this.groupBox1.Controls.Add(this.Sq12);
            this.groupBox1.Controls.Add(this.Sq11);
            this.groupBox1.Controls.Add(this.Sq10);
            this.groupBox1.Controls.Add(this.Sq9);
            this.groupBox1.Controls.Add(this.Sq8);
            this.groupBox1.Controls.Add(this.Sq23);
            this.groupBox1.Controls.Add(this.Sq22);
            this.groupBox1.Controls.Add(this.Sq21);
            this.groupBox1.Controls.Add(this.Sq20);
            this.groupBox1.Controls.Add(this.Sq19);
            this.groupBox1.Controls.Add(this.Sq18);
            this.groupBox1.Controls.Add(this.Sq17);
            this.groupBox1.Controls.Add(this.Sq16);
            this.groupBox1.Controls.Add(this.Sq31);
            this.groupBox1.Controls.Add(this.Sq30);
            this.groupBox1.Controls.Add(this.Sq29);
            this.groupBox1.Controls.Add(this.Sq28);
            this.groupBox1.Controls.Add(this.Sq27);
            this.groupBox1.Controls.Add(this.Sq26);
            this.groupBox1.Controls.Add(this.Sq25);
            this.groupBox1.Controls.Add(this.Sq24);
            this.groupBox1.Controls.Add(this.Sq39);
            this.groupBox1.Controls.Add(this.Sq38);
            this.groupBox1.Controls.Add(this.Sq37);
            this.groupBox1.Controls.Add(this.Sq36);
            this.groupBox1.Controls.Add(this.Sq35);
            this.groupBox1.Controls.Add(this.Sq34);
            this.groupBox1.Controls.Add(this.Sq33);
            this.groupBox1.Controls.Add(this.Sq32);
            this.groupBox1.Controls.Add(this.Sq47);
            this.groupBox1.Controls.Add(this.Sq46);
            this.groupBox1.Controls.Add(this.Sq45);
            this.groupBox1.Controls.Add(this.Sq44);
            this.groupBox1.Controls.Add(this.Sq43);
            this.groupBox1.Controls.Add(this.Sq42);
            this.groupBox1.Controls.Add(this.Sq41);
            this.groupBox1.Controls.Add(this.Sq40);
            this.groupBox1.Controls.Add(this.Sq55);
            this.groupBox1.Controls.Add(this.Sq54);
            this.groupBox1.Controls.Add(this.Sq53);
            this.groupBox1.Controls.Add(this.Sq52);
            this.groupBox1.Controls.Add(this.Sq51);
            this.groupBox1.Controls.Add(this.Sq50);
            this.groupBox1.Controls.Add(this.Sq49);
            this.groupBox1.Controls.Add(this.Sq48);
            this.groupBox1.Controls.Add(this.Sq63);
            this.groupBox1.Controls.Add(this.Sq62);
            this.groupBox1.Controls.Add(this.Sq61);
            this.groupBox1.Controls.Add(this.Sq60);
            this.groupBox1.Controls.Add(this.Sq59);
            this.groupBox1.Controls.Add(this.Sq58);
            this.groupBox1.Controls.Add(this.Sq57);
            this.groupBox1.Controls.Add(this.Sq56);
            this.groupBox1.Location = new System.Drawing.Point(83, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 285);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bitmap";
            // 
            // Sq7
            // 
            this.Sq7.BackColor = System.Drawing.Color.White;
            this.Sq7.Location = new System.Drawing.Point(214, 221);
            this.Sq7.Name = "Sq7";
            this.Sq7.ReadOnly = true;
            this.Sq7.Size = new System.Drawing.Size(20, 20);
            this.Sq7.TabIndex = 130;
            this.Sq7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq6
            // 
            this.Sq6.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq6.Location = new System.Drawing.Point(188, 221);
            this.Sq6.Name = "Sq6";
            this.Sq6.ReadOnly = true;
            this.Sq6.Size = new System.Drawing.Size(20, 20);
            this.Sq6.TabIndex = 129;
            this.Sq6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq5
            // 
            this.Sq5.BackColor = System.Drawing.Color.White;
            this.Sq5.Location = new System.Drawing.Point(162, 221);
            this.Sq5.Name = "Sq5";
            this.Sq5.ReadOnly = true;
            this.Sq5.Size = new System.Drawing.Size(20, 20);
            this.Sq5.TabIndex = 128;
            this.Sq5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq4
            // 
            this.Sq4.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq4.Location = new System.Drawing.Point(136, 221);
            this.Sq4.Name = "Sq4";
            this.Sq4.ReadOnly = true;
            this.Sq4.Size = new System.Drawing.Size(20, 20);
            this.Sq4.TabIndex = 127;
            this.Sq4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq3
            // 
            this.Sq3.BackColor = System.Drawing.Color.White;
            this.Sq3.Location = new System.Drawing.Point(110, 221);
            this.Sq3.Name = "Sq3";
            this.Sq3.ReadOnly = true;
            this.Sq3.Size = new System.Drawing.Size(20, 20);
            this.Sq3.TabIndex = 126;
            this.Sq3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq2
            // 
            this.Sq2.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq2.Location = new System.Drawing.Point(84, 221);
            this.Sq2.Name = "Sq2";
            this.Sq2.ReadOnly = true;
            this.Sq2.Size = new System.Drawing.Size(20, 20);
            this.Sq2.TabIndex = 125;
            this.Sq2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq1
            // 
            this.Sq1.BackColor = System.Drawing.Color.White;
            this.Sq1.Location = new System.Drawing.Point(58, 221);
            this.Sq1.Name = "Sq1";
            this.Sq1.ReadOnly = true;
            this.Sq1.Size = new System.Drawing.Size(20, 20);
            this.Sq1.TabIndex = 124;
            this.Sq1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq0
            // 
            this.Sq0.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq0.Location = new System.Drawing.Point(32, 221);
            this.Sq0.Name = "Sq0";
            this.Sq0.ReadOnly = true;
            this.Sq0.Size = new System.Drawing.Size(20, 20);
            this.Sq0.TabIndex = 123;
            this.Sq0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq15
            // 
            this.Sq15.BackColor = System.Drawing.Color.White;
            this.Sq15.Location = new System.Drawing.Point(214, 195);
            this.Sq15.Name = "Sq15";
            this.Sq15.ReadOnly = true;
            this.Sq15.Size = new System.Drawing.Size(20, 20);
            this.Sq15.TabIndex = 122;
            this.Sq15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq14
            // 
            this.Sq14.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq14.Location = new System.Drawing.Point(188, 195);
            this.Sq14.Name = "Sq14";
            this.Sq14.ReadOnly = true;
            this.Sq14.Size = new System.Drawing.Size(20, 20);
            this.Sq14.TabIndex = 121;
            this.Sq14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq13
            // 
            this.Sq13.BackColor = System.Drawing.Color.White;
            this.Sq13.Location = new System.Drawing.Point(162, 195);
            this.Sq13.Name = "Sq13";
            this.Sq13.ReadOnly = true;
            this.Sq13.Size = new System.Drawing.Size(20, 20);
            this.Sq13.TabIndex = 120;
            this.Sq13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq12
            // 
            this.Sq12.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq12.Location = new System.Drawing.Point(136, 195);
            this.Sq12.Name = "Sq12";
            this.Sq12.ReadOnly = true;
            this.Sq12.Size = new System.Drawing.Size(20, 20);
            this.Sq12.TabIndex = 119;
            this.Sq12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq11
            // 
            this.Sq11.BackColor = System.Drawing.Color.White;
            this.Sq11.Location = new System.Drawing.Point(110, 195);
            this.Sq11.Name = "Sq11";
            this.Sq11.ReadOnly = true;
            this.Sq11.Size = new System.Drawing.Size(20, 20);
            this.Sq11.TabIndex = 118;
            this.Sq11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq10
            // 
            this.Sq10.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq10.Location = new System.Drawing.Point(84, 195);
            this.Sq10.Name = "Sq10";
            this.Sq10.ReadOnly = true;
            this.Sq10.Size = new System.Drawing.Size(20, 20);
            this.Sq10.TabIndex = 117;
            this.Sq10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq9
            // 
            this.Sq9.BackColor = System.Drawing.Color.White;
            this.Sq9.Location = new System.Drawing.Point(58, 195);
            this.Sq9.Name = "Sq9";
            this.Sq9.ReadOnly = true;
            this.Sq9.Size = new System.Drawing.Size(20, 20);
            this.Sq9.TabIndex = 116;
            this.Sq9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq8
            // 
            this.Sq8.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq8.Location = new System.Drawing.Point(32, 195);
            this.Sq8.Name = "Sq8";
            this.Sq8.ReadOnly = true;
            this.Sq8.Size = new System.Drawing.Size(20, 20);
            this.Sq8.TabIndex = 115;
            this.Sq8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq23
            // 
            this.Sq23.BackColor = System.Drawing.Color.White;
            this.Sq23.Location = new System.Drawing.Point(214, 169);
            this.Sq23.Name = "Sq23";
            this.Sq23.ReadOnly = true;
            this.Sq23.Size = new System.Drawing.Size(20, 20);
            this.Sq23.TabIndex = 114;
            this.Sq23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq22
            // 
            this.Sq22.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq22.Location = new System.Drawing.Point(188, 169);
            this.Sq22.Name = "Sq22";
            this.Sq22.ReadOnly = true;
            this.Sq22.Size = new System.Drawing.Size(20, 20);
            this.Sq22.TabIndex = 113;
            this.Sq22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq21
            // 
            this.Sq21.BackColor = System.Drawing.Color.White;
            this.Sq21.Location = new System.Drawing.Point(162, 169);
            this.Sq21.Name = "Sq21";
            this.Sq21.ReadOnly = true;
            this.Sq21.Size = new System.Drawing.Size(20, 20);
            this.Sq21.TabIndex = 112;
            this.Sq21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq20
            // 
            this.Sq20.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq20.Location = new System.Drawing.Point(136, 169);
            this.Sq20.Name = "Sq20";
            this.Sq20.ReadOnly = true;
            this.Sq20.Size = new System.Drawing.Size(20, 20);
            this.Sq20.TabIndex = 111;
            this.Sq20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq19
            // 
            this.Sq19.BackColor = System.Drawing.Color.White;
            this.Sq19.Location = new System.Drawing.Point(110, 169);
            this.Sq19.Name = "Sq19";
            this.Sq19.ReadOnly = true;
            this.Sq19.Size = new System.Drawing.Size(20, 20);
            this.Sq19.TabIndex = 110;
            this.Sq19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq18
            // 
            this.Sq18.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq18.Location = new System.Drawing.Point(84, 169);
            this.Sq18.Name = "Sq18";
            this.Sq18.ReadOnly = true;
            this.Sq18.Size = new System.Drawing.Size(20, 20);
            this.Sq18.TabIndex = 109;
            this.Sq18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq17
            // 
            this.Sq17.BackColor = System.Drawing.Color.White;
            this.Sq17.Location = new System.Drawing.Point(58, 169);
            this.Sq17.Name = "Sq17";
            this.Sq17.ReadOnly = true;
            this.Sq17.Size = new System.Drawing.Size(20, 20);
            this.Sq17.TabIndex = 108;
            this.Sq17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq16
            // 
            this.Sq16.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq16.Location = new System.Drawing.Point(32, 169);
            this.Sq16.Name = "Sq16";
            this.Sq16.ReadOnly = true;
            this.Sq16.Size = new System.Drawing.Size(20, 20);
            this.Sq16.TabIndex = 107;
            this.Sq16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq31
            // 
            this.Sq31.BackColor = System.Drawing.Color.White;
            this.Sq31.Location = new System.Drawing.Point(214, 143);
            this.Sq31.Name = "Sq31";
            this.Sq31.ReadOnly = true;
            this.Sq31.Size = new System.Drawing.Size(20, 20);
            this.Sq31.TabIndex = 106;
            this.Sq31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq30
            // 
            this.Sq30.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq30.Location = new System.Drawing.Point(188, 143);
            this.Sq30.Name = "Sq30";
            this.Sq30.ReadOnly = true;
            this.Sq30.Size = new System.Drawing.Size(20, 20);
            this.Sq30.TabIndex = 105;
            this.Sq30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq29
            // 
            this.Sq29.BackColor = System.Drawing.Color.White;
            this.Sq29.Location = new System.Drawing.Point(162, 143);
            this.Sq29.Name = "Sq29";
            this.Sq29.ReadOnly = true;
            this.Sq29.Size = new System.Drawing.Size(20, 20);
            this.Sq29.TabIndex = 104;
            this.Sq29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq28
            // 
            this.Sq28.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq28.Location = new System.Drawing.Point(136, 143);
            this.Sq28.Name = "Sq28";
            this.Sq28.ReadOnly = true;
            this.Sq28.Size = new System.Drawing.Size(20, 20);
            this.Sq28.TabIndex = 103;
            this.Sq28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq27
            // 
            this.Sq27.BackColor = System.Drawing.Color.White;
            this.Sq27.Location = new System.Drawing.Point(110, 143);
            this.Sq27.Name = "Sq27";
            this.Sq27.ReadOnly = true;
            this.Sq27.Size = new System.Drawing.Size(20, 20);
            this.Sq27.TabIndex = 102;
            this.Sq27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq26
            // 
            this.Sq26.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq26.Location = new System.Drawing.Point(84, 143);
            this.Sq26.Name = "Sq26";
            this.Sq26.ReadOnly = true;
            this.Sq26.Size = new System.Drawing.Size(20, 20);
            this.Sq26.TabIndex = 101;
            this.Sq26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq25
            // 
            this.Sq25.BackColor = System.Drawing.Color.White;
            this.Sq25.Location = new System.Drawing.Point(58, 143);
            this.Sq25.Name = "Sq25";
            this.Sq25.ReadOnly = true;
            this.Sq25.Size = new System.Drawing.Size(20, 20);
            this.Sq25.TabIndex = 100;
            this.Sq25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq24
            // 
            this.Sq24.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq24.Location = new System.Drawing.Point(32, 143);
            this.Sq24.Name = "Sq24";
            this.Sq24.ReadOnly = true;
            this.Sq24.Size = new System.Drawing.Size(20, 20);
            this.Sq24.TabIndex = 99;
            this.Sq24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq39
            // 
            this.Sq39.BackColor = System.Drawing.Color.White;
            this.Sq39.Location = new System.Drawing.Point(214, 117);
            this.Sq39.Name = "Sq39";
            this.Sq39.ReadOnly = true;
            this.Sq39.Size = new System.Drawing.Size(20, 20);
            this.Sq39.TabIndex = 98;
            this.Sq39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq38
            // 
            this.Sq38.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq38.Location = new System.Drawing.Point(188, 117);
            this.Sq38.Name = "Sq38";
            this.Sq38.ReadOnly = true;
            this.Sq38.Size = new System.Drawing.Size(20, 20);
            this.Sq38.TabIndex = 97;
            this.Sq38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq37
            // 
            this.Sq37.BackColor = System.Drawing.Color.White;
            this.Sq37.Location = new System.Drawing.Point(162, 117);
            this.Sq37.Name = "Sq37";
            this.Sq37.ReadOnly = true;
            this.Sq37.Size = new System.Drawing.Size(20, 20);
            this.Sq37.TabIndex = 96;
            this.Sq37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq36
            // 
            this.Sq36.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq36.Location = new System.Drawing.Point(136, 117);
            this.Sq36.Name = "Sq36";
            this.Sq36.ReadOnly = true;
            this.Sq36.Size = new System.Drawing.Size(20, 20);
            this.Sq36.TabIndex = 95;
            this.Sq36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq35
            // 
            this.Sq35.BackColor = System.Drawing.Color.White;
            this.Sq35.Location = new System.Drawing.Point(110, 117);
            this.Sq35.Name = "Sq35";
            this.Sq35.ReadOnly = true;
            this.Sq35.Size = new System.Drawing.Size(20, 20);
            this.Sq35.TabIndex = 94;
            this.Sq35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq34
            // 
            this.Sq34.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq34.Location = new System.Drawing.Point(84, 117);
            this.Sq34.Name = "Sq34";
            this.Sq34.ReadOnly = true;
            this.Sq34.Size = new System.Drawing.Size(20, 20);
            this.Sq34.TabIndex = 93;
            this.Sq34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq33
            // 
            this.Sq33.BackColor = System.Drawing.Color.White;
            this.Sq33.Location = new System.Drawing.Point(58, 117);
            this.Sq33.Name = "Sq33";
            this.Sq33.ReadOnly = true;
            this.Sq33.Size = new System.Drawing.Size(20, 20);
            this.Sq33.TabIndex = 92;
            this.Sq33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq32
            // 
            this.Sq32.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq32.Location = new System.Drawing.Point(32, 117);
            this.Sq32.Name = "Sq32";
            this.Sq32.ReadOnly = true;
            this.Sq32.Size = new System.Drawing.Size(20, 20);
            this.Sq32.TabIndex = 91;
            this.Sq32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq47
            // 
            this.Sq47.BackColor = System.Drawing.Color.White;
            this.Sq47.Location = new System.Drawing.Point(214, 91);
            this.Sq47.Name = "Sq47";
            this.Sq47.ReadOnly = true;
            this.Sq47.Size = new System.Drawing.Size(20, 20);
            this.Sq47.TabIndex = 90;
            this.Sq47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq46
            // 
            this.Sq46.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq46.Location = new System.Drawing.Point(188, 91);
            this.Sq46.Name = "Sq46";
            this.Sq46.ReadOnly = true;
            this.Sq46.Size = new System.Drawing.Size(20, 20);
            this.Sq46.TabIndex = 89;
            this.Sq46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq45
            // 
            this.Sq45.BackColor = System.Drawing.Color.White;
            this.Sq45.Location = new System.Drawing.Point(162, 91);
            this.Sq45.Name = "Sq45";
            this.Sq45.ReadOnly = true;
            this.Sq45.Size = new System.Drawing.Size(20, 20);
            this.Sq45.TabIndex = 88;
            this.Sq45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq44
            // 
            this.Sq44.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq44.Location = new System.Drawing.Point(136, 91);
            this.Sq44.Name = "Sq44";
            this.Sq44.ReadOnly = true;
            this.Sq44.Size = new System.Drawing.Size(20, 20);
            this.Sq44.TabIndex = 87;
            this.Sq44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq43
            // 
            this.Sq43.BackColor = System.Drawing.Color.White;
            this.Sq43.Location = new System.Drawing.Point(110, 91);
            this.Sq43.Name = "Sq43";
            this.Sq43.ReadOnly = true;
            this.Sq43.Size = new System.Drawing.Size(20, 20);
            this.Sq43.TabIndex = 86;
            this.Sq43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq42
            // 
            this.Sq42.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq42.Location = new System.Drawing.Point(84, 91);
            this.Sq42.Name = "Sq42";
            this.Sq42.ReadOnly = true;
            this.Sq42.Size = new System.Drawing.Size(20, 20);
            this.Sq42.TabIndex = 85;
            this.Sq42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq41
            // 
            this.Sq41.BackColor = System.Drawing.Color.White;
            this.Sq41.Location = new System.Drawing.Point(58, 91);
            this.Sq41.Name = "Sq41";
            this.Sq41.ReadOnly = true;
            this.Sq41.Size = new System.Drawing.Size(20, 20);
            this.Sq41.TabIndex = 84;
            this.Sq41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq40
            // 
            this.Sq40.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq40.Location = new System.Drawing.Point(32, 91);
            this.Sq40.Name = "Sq40";
            this.Sq40.ReadOnly = true;
            this.Sq40.Size = new System.Drawing.Size(20, 20);
            this.Sq40.TabIndex = 83;
            this.Sq40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq55
            // 
            this.Sq55.BackColor = System.Drawing.Color.White;
            this.Sq55.Location = new System.Drawing.Point(214, 65);
            this.Sq55.Name = "Sq55";
            this.Sq55.ReadOnly = true;
            this.Sq55.Size = new System.Drawing.Size(20, 20);
            this.Sq55.TabIndex = 82;
            this.Sq55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq54
            // 
            this.Sq54.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq54.Location = new System.Drawing.Point(188, 65);
            this.Sq54.Name = "Sq54";
            this.Sq54.ReadOnly = true;
            this.Sq54.Size = new System.Drawing.Size(20, 20);
            this.Sq54.TabIndex = 81;
            this.Sq54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq53
            // 
            this.Sq53.BackColor = System.Drawing.Color.White;
            this.Sq53.Location = new System.Drawing.Point(162, 65);
            this.Sq53.Name = "Sq53";
            this.Sq53.ReadOnly = true;
            this.Sq53.Size = new System.Drawing.Size(20, 20);
            this.Sq53.TabIndex = 80;
            this.Sq53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq52
            // 
            this.Sq52.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq52.Location = new System.Drawing.Point(136, 65);
            this.Sq52.Name = "Sq52";
            this.Sq52.ReadOnly = true;
            this.Sq52.Size = new System.Drawing.Size(20, 20);
            this.Sq52.TabIndex = 79;
            this.Sq52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq51
            // 
            this.Sq51.BackColor = System.Drawing.Color.White;
            this.Sq51.Location = new System.Drawing.Point(110, 65);
            this.Sq51.Name = "Sq51";
            this.Sq51.ReadOnly = true;
            this.Sq51.Size = new System.Drawing.Size(20, 20);
            this.Sq51.TabIndex = 78;
            this.Sq51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq50
            // 
            this.Sq50.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq50.Location = new System.Drawing.Point(84, 65);
            this.Sq50.Name = "Sq50";
            this.Sq50.ReadOnly = true;
            this.Sq50.Size = new System.Drawing.Size(20, 20);
            this.Sq50.TabIndex = 77;
            this.Sq50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq49
            // 
            this.Sq49.BackColor = System.Drawing.Color.White;
            this.Sq49.Location = new System.Drawing.Point(58, 65);
            this.Sq49.Name = "Sq49";
            this.Sq49.ReadOnly = true;
            this.Sq49.Size = new System.Drawing.Size(20, 20);
            this.Sq49.TabIndex = 76;
            this.Sq49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq48
            // 
            this.Sq48.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq48.Location = new System.Drawing.Point(32, 65);
            this.Sq48.Name = "Sq48";
            this.Sq48.ReadOnly = true;
            this.Sq48.Size = new System.Drawing.Size(20, 20);
            this.Sq48.TabIndex = 75;
            this.Sq48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq63
            // 
            this.Sq63.BackColor = System.Drawing.Color.White;
            this.Sq63.Location = new System.Drawing.Point(214, 39);
            this.Sq63.Name = "Sq63";
            this.Sq63.ReadOnly = true;
            this.Sq63.Size = new System.Drawing.Size(20, 20);
            this.Sq63.TabIndex = 74;
            this.Sq63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq62
            // 
            this.Sq62.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq62.Location = new System.Drawing.Point(188, 39);
            this.Sq62.Name = "Sq62";
            this.Sq62.ReadOnly = true;
            this.Sq62.Size = new System.Drawing.Size(20, 20);
            this.Sq62.TabIndex = 73;
            this.Sq62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq61
            // 
            this.Sq61.BackColor = System.Drawing.Color.White;
            this.Sq61.Location = new System.Drawing.Point(162, 39);
            this.Sq61.Name = "Sq61";
            this.Sq61.ReadOnly = true;
            this.Sq61.Size = new System.Drawing.Size(20, 20);
            this.Sq61.TabIndex = 72;
            this.Sq61.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq60
            // 
            this.Sq60.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq60.Location = new System.Drawing.Point(136, 39);
            this.Sq60.Name = "Sq60";
            this.Sq60.ReadOnly = true;
            this.Sq60.Size = new System.Drawing.Size(20, 20);
            this.Sq60.TabIndex = 71;
            this.Sq60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq59
            // 
            this.Sq59.BackColor = System.Drawing.Color.White;
            this.Sq59.Location = new System.Drawing.Point(110, 39);
            this.Sq59.Name = "Sq59";
            this.Sq59.ReadOnly = true;
            this.Sq59.Size = new System.Drawing.Size(20, 20);
            this.Sq59.TabIndex = 70;
            this.Sq59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq58
            // 
            this.Sq58.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq58.Location = new System.Drawing.Point(84, 39);
            this.Sq58.Name = "Sq58";
            this.Sq58.ReadOnly = true;
            this.Sq58.Size = new System.Drawing.Size(20, 20);
            this.Sq58.TabIndex = 69;
            this.Sq58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq57
            // 
            this.Sq57.BackColor = System.Drawing.Color.White;
            this.Sq57.Location = new System.Drawing.Point(58, 39);
            this.Sq57.Name = "Sq57";
            this.Sq57.ReadOnly = true;
            this.Sq57.Size = new System.Drawing.Size(20, 20);
            this.Sq57.TabIndex = 68;
            this.Sq57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Sq56
            // 
            this.Sq56.BackColor = System.Drawing.Color.Gainsboro;
            this.Sq56.Location = new System.Drawing.Point(32, 39);
            this.Sq56.Name = "Sq56";
            this.Sq56.ReadOnly = true;
            this.Sq56.Size = new System.Drawing.Size(20, 20);
            this.Sq56.TabIndex = 67;
            this.Sq56.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BitMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 389);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ShowButton);
            this.Controls.Add(this.txtULong);
            this.Name = "BitMapForm";
            this.Text = "BitMapForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtULong;
        private System.Windows.Forms.Button ShowButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Sq7;
        private System.Windows.Forms.TextBox Sq6;
        private System.Windows.Forms.TextBox Sq5;
        private System.Windows.Forms.TextBox Sq4;
        private System.Windows.Forms.TextBox Sq3;
        private System.Windows.Forms.TextBox Sq2;
        private System.Windows.Forms.TextBox Sq1;
        private System.Windows.Forms.TextBox Sq0;
        private System.Windows.Forms.TextBox Sq15;
        private System.Windows.Forms.TextBox Sq14;
        private System.Windows.Forms.TextBox Sq13;
        private System.Windows.Forms.TextBox Sq12;
        private System.Windows.Forms.TextBox Sq11;
        private System.Windows.Forms.TextBox Sq10;
        private System.Windows.Forms.TextBox Sq9;
        private System.Windows.Forms.TextBox Sq8;
        private System.Windows.Forms.TextBox Sq23;
        private System.Windows.Forms.TextBox Sq22;
        private System.Windows.Forms.TextBox Sq21;
        private System.Windows.Forms.TextBox Sq20;
        private System.Windows.Forms.TextBox Sq19;
        private System.Windows.Forms.TextBox Sq18;
        private System.Windows.Forms.TextBox Sq17;
        private System.Windows.Forms.TextBox Sq16;
        private System.Windows.Forms.TextBox Sq31;
        private System.Windows.Forms.TextBox Sq30;
        private System.Windows.Forms.TextBox Sq29;
        private System.Windows.Forms.TextBox Sq28;
        private System.Windows.Forms.TextBox Sq27;
        private System.Windows.Forms.TextBox Sq26;
        private System.Windows.Forms.TextBox Sq25;
        private System.Windows.Forms.TextBox Sq24;
        private System.Windows.Forms.TextBox Sq39;
        private System.Windows.Forms.TextBox Sq38;
        private System.Windows.Forms.TextBox Sq37;
        private System.Windows.Forms.TextBox Sq36;
        private System.Windows.Forms.TextBox Sq35;
        private System.Windows.Forms.TextBox Sq34;
        private System.Windows.Forms.TextBox Sq33;
        private System.Windows.Forms.TextBox Sq32;
        private System.Windows.Forms.TextBox Sq47;
        private System.Windows.Forms.TextBox Sq46;
        private System.Windows.Forms.TextBox Sq45;
        private System.Windows.Forms.TextBox Sq44;
        private System.Windows.Forms.TextBox Sq43;
        private System.Windows.Forms.TextBox Sq42;
        private System.Windows.Forms.TextBox Sq41;
        private System.Windows.Forms.TextBox Sq40;
        private System.Windows.Forms.TextBox Sq55;
        private System.Windows.Forms.TextBox Sq54;
        private System.Windows.Forms.TextBox Sq53;
        private System.Windows.Forms.TextBox Sq52;
        private System.Windows.Forms.TextBox Sq51;
        private System.Windows.Forms.TextBox Sq50;
        private System.Windows.Forms.TextBox Sq49;
        private System.Windows.Forms.TextBox Sq48;
        private System.Windows.Forms.TextBox Sq63;
        private System.Windows.Forms.TextBox Sq62;
        private System.Windows.Forms.TextBox Sq61;
        private System.Windows.Forms.TextBox Sq60;
        private System.Windows.Forms.TextBox Sq59;
        private System.Windows.Forms.TextBox Sq58;
        private System.Windows.Forms.TextBox Sq57;
        private System.Windows.Forms.TextBox Sq56;
    }
}
