/*
 * Draws a monitor outline to scale and labels its height, width and diagonal in millimetres or
 * inches. The height comes from a vertical slider, the width from the chosen aspect ratio, and the
 * diagonal from Pythagoras. frmMonSize_Load handles the form's Load event and also the change
 * events of the slider, ratio and unit controls, so each change rebuilds an off-screen bitmap
 * through InitializeSurface, which the Paint handler then copies onto the window. The help button
 * shows an image that a click or mouse-over hides again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MonitorSizeCalculator.Properties;
using System.Resources;

namespace MonitorSizeCalculator {
    public class frmMonSize: Form {

        private NumericUpDown numMonX;
        private NumericUpDown numMonY;
        private RadioButton rdbAspR0403;
        private RadioButton rdbAspR1609;
        private RadioButton rdbAspR1610;
        private Label label1;
        private NumericUpDown numAspRX;
        private NumericUpDown numAspRY;
        private RadioButton rdbSelectRatio;
        private Label lbl;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton rdbMillimeter;
        private RadioButton rdbInches;
        private TrackBar trbMonY;
        private GroupBox groupBox3;
        private Label lblScreenHeight;
        private Label lblScreenWidth;
        private Label lblScreenDiagonal;
        private PictureBox picAbout;

        public frmMonSize() {
            InitializeComponent();
        }

        private void frmMonSize_Load(object sender, EventArgs e) {
            // A new bitmap the size of the client area is made on every call, so each setting
            // change redraws from a blank surface.
            m_objDrawingSurface = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, PixelFormat.Format24bppRgb);
            InitializeSurface();
        }

        private void InitializeSurface() {
            Graphics g = Graphics.FromImage(m_objDrawingSurface);
            g.Clear(Color.LightSlateGray);
            double diagonal;
            Pen pen;
            Pen pen2;

            // The checks run in order, so if more than one button were checked the last matching
            // one would win.
            if (rdbAspR0403.Checked) {
                asprX = 4;
                asprY = 3;
            }

            if (rdbAspR1609.Checked) {
                asprX = 16;
                asprY = 9;
            }

            if (rdbAspR1610.Checked) {
                asprX = 16;
                asprY = 10;
            }
            if (rdbSelectRatio.Checked) {
                asprX = Convert.ToInt32(numAspRX.Value);
                asprY = Convert.ToInt32(numAspRY.Value);
            }
            // Lengths are in pixels and the labels show one pixel as one millimetre; with height
            // 600 and 4:3 the width is 600 / 3 * 4 = 800, and with 16:9 it is 1066.67, rounded to
            // 1067.
            screenX = Convert.ToInt32( (screenY / asprY) * asprX);
            // For 600 by 800 the diagonal is sqrt(360000 + 640000) = 1000.
            diagonal = Math.Sqrt(screenY * screenY + screenX * screenX);
            
            label1.Text = asprX + "  /  " + asprY + "  /  " + Convert.ToInt32(screenY) + "  /  " + Convert.ToInt32(screenX) + "  /  " + Convert.ToInt32(diagonal);

            if (!rdbInches.Checked) {
                // The height label sits just right of the left edge at mid-height, the width label
                // is centred under the top edge, and the diagonal label is at the centre of the
                // rectangle.
                lblScreenHeight.Location = new Point((coordX +6), coordY + Convert.ToInt32(screenY) / 2 - 16);
                lblScreenHeight.Text = Convert.ToInt32(screenY).ToString() + " mm";
                lblScreenWidth.Location = new Point((Convert.ToInt32(screenX) / 2 + coordX - 28 ), coordY + 7);
                lblScreenWidth.Text = Convert.ToInt32(screenX).ToString() + " mm";
                lblScreenDiagonal.Location = new Point((Convert.ToInt32(screenX) / 2 + coordX - 20 ), coordY + Convert.ToInt32(screenY) / 2 + 7);
                lblScreenDiagonal.Text = Convert.ToInt32(diagonal).ToString() + " mm";
            } else {
                lblScreenHeight.Location = new Point((coordX + 6), coordY + Convert.ToInt32(screenY) / 2 - 16);
                // Dividing by 25.4 gives inches, so 600, 800 and 1000 show as 23.62, 31.5 and
                // 39.37.
                lblScreenHeight.Text = Math.Round((Convert.ToInt32(screenY) / 25.4), 2).ToString() + "\"";
                lblScreenWidth.Location = new Point((Convert.ToInt32(screenX) / 2 + coordX - 28 ), coordY + 7);
                lblScreenWidth.Text = Math.Round((Convert.ToInt32(screenX) / 25.4), 2).ToString() + "\"";
                lblScreenDiagonal.Location = new Point((Convert.ToInt32(screenX) / 2 + coordX - 20 ), coordY + Convert.ToInt32(screenY) / 2 + 7);
                lblScreenDiagonal.Text = Math.Round((Convert.ToInt32(diagonal) / 25.4), 2).ToString() + "\"";
            }

            // Invalidate only queues a repaint, so the drawing below still reaches the bitmap
            // before Paint copies it.
            Invalidate();
            pen = new Pen(Color.Black, 10);
            pen2 = new Pen(Color.Black, 4);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawRectangle(pen,coordX,coordY, Convert.ToInt32(screenX),Convert.ToInt32(screenY));
            // Draws the diagonal from the bottom-left corner to the top-right corner.
            g.DrawLine(pen2, coordX, coordY + Convert.ToInt32(screenY), Convert.ToInt32(screenX + coordX),coordY);
            g.Dispose();
        }

        private void frmMonSize_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawImage( m_objDrawingSurface, 0, 0,m_objDrawingSurface.Width,m_objDrawingSurface.Height);
            e.Graphics.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonSize));
            this.numMonX = new System.Windows.Forms.NumericUpDown();
            this.numMonY = new System.Windows.Forms.NumericUpDown();
            this.rdbAspR0403 = new System.Windows.Forms.RadioButton();
            this.rdbAspR1609 = new System.Windows.Forms.RadioButton();
            this.rdbAspR1610 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numAspRX = new System.Windows.Forms.NumericUpDown();
            this.numAspRY = new System.Windows.Forms.NumericUpDown();
            this.rdbSelectRatio = new System.Windows.Forms.RadioButton();
            this.lbl = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbMillimeter = new System.Windows.Forms.RadioButton();
            this.rdbInches = new System.Windows.Forms.RadioButton();
            this.trbMonY = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblScreenHeight = new System.Windows.Forms.Label();
            this.lblScreenWidth = new System.Windows.Forms.Label();
            this.lblScreenDiagonal = new System.Windows.Forms.Label();
            this.picAbout = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numMonX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAspRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAspRY)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbMonY)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // numMonX
            // 
            this.numMonX.Enabled = false;
            this.numMonX.Location = new System.Drawing.Point(869, 37);
            this.numMonX.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numMonX.Name = "numMonX";
            this.numMonX.Size = new System.Drawing.Size(120, 20);
            this.numMonX.TabIndex = 0;
            this.numMonX.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numMonX.Visible = false;
            this.numMonX.ValueChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // numMonY
            // 
            this.numMonY.Location = new System.Drawing.Point(869, 63);
            this.numMonY.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numMonY.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numMonY.Name = "numMonY";
            this.numMonY.Size = new System.Drawing.Size(120, 20);
            this.numMonY.TabIndex = 0;
            this.numMonY.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numMonY.Visible = false;
            // 
            // rdbAspR0403
            // 
            this.rdbAspR0403.AutoSize = true;
            this.rdbAspR0403.Checked = true;
            this.rdbAspR0403.Location = new System.Drawing.Point(17, 16);
            this.rdbAspR0403.Name = "rdbAspR0403";
            this.rdbAspR0403.Size = new System.Drawing.Size(40, 17);
            this.rdbAspR0403.TabIndex = 0;
            this.rdbAspR0403.TabStop = true;
            this.rdbAspR0403.Text = "4:3";
            this.rdbAspR0403.UseVisualStyleBackColor = true;
            this.rdbAspR0403.CheckedChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // rdbAspR1609
            // 
            this.rdbAspR1609.AutoSize = true;
            this.rdbAspR1609.Location = new System.Drawing.Point(17, 56);
            this.rdbAspR1609.Name = "rdbAspR1609";
            this.rdbAspR1609.Size = new System.Drawing.Size(46, 17);
            this.rdbAspR1609.TabIndex = 0;
            this.rdbAspR1609.Text = "16:9";
            this.rdbAspR1609.UseVisualStyleBackColor = true;
            this.rdbAspR1609.CheckedChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // rdbAspR1610
            // 
            this.rdbAspR1610.AutoSize = true;
            this.rdbAspR1610.Location = new System.Drawing.Point(17, 36);
            this.rdbAspR1610.Name = "rdbAspR1610";
            this.rdbAspR1610.Size = new System.Drawing.Size(52, 17);
            this.rdbAspR1610.TabIndex = 1;
            this.rdbAspR1610.Text = "16:10";
            this.rdbAspR1610.UseVisualStyleBackColor = true;
            this.rdbAspR1610.CheckedChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(870, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 3;
            this.label1.Visible = false;
            // 
            // numAspRX
            // 
            this.numAspRX.Enabled = false;
            this.numAspRX.Location = new System.Drawing.Point(870, 96);
            this.numAspRX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAspRX.Name = "numAspRX";
            this.numAspRX.Size = new System.Drawing.Size(44, 20);
            this.numAspRX.TabIndex = 4;
            this.numAspRX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAspRX.Visible = false;
            this.numAspRX.ValueChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // numAspRY
            // 
            this.numAspRY.Enabled = false;
            this.numAspRY.Location = new System.Drawing.Point(937, 96);
            this.numAspRY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAspRY.Name = "numAspRY";
            this.numAspRY.Size = new System.Drawing.Size(45, 20);
            this.numAspRY.TabIndex = 5;
            this.numAspRY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAspRY.Visible = false;
            this.numAspRY.ValueChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // rdbSelectRatio
            // 
            this.rdbSelectRatio.AutoSize = true;
            this.rdbSelectRatio.Enabled = false;
            this.rdbSelectRatio.Location = new System.Drawing.Point(850, 98);
            this.rdbSelectRatio.Name = "rdbSelectRatio";
            this.rdbSelectRatio.Size = new System.Drawing.Size(14, 13);
            this.rdbSelectRatio.TabIndex = 3;
            this.rdbSelectRatio.UseVisualStyleBackColor = true;
            this.rdbSelectRatio.Visible = false;
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Enabled = false;
            this.lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.Location = new System.Drawing.Point(920, 98);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(11, 13);
            this.lbl.TabIndex = 1;
            this.lbl.Text = ":";
            this.lbl.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbAspR1609);
            this.groupBox1.Controls.Add(this.rdbAspR0403);
            this.groupBox1.Controls.Add(this.rdbAspR1610);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(896, 445);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(93, 81);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbMillimeter);
            this.groupBox2.Controls.Add(this.rdbInches);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(896, 538);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(93, 63);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Units";
            // 
            // rdbMillimeter
            // 
            this.rdbMillimeter.AutoSize = true;
            this.rdbMillimeter.Location = new System.Drawing.Point(19, 37);
            this.rdbMillimeter.Name = "rdbMillimeter";
            this.rdbMillimeter.Size = new System.Drawing.Size(68, 17);
            this.rdbMillimeter.TabIndex = 0;
            this.rdbMillimeter.Text = "Millimeter";
            this.rdbMillimeter.UseVisualStyleBackColor = true;
            this.rdbMillimeter.CheckedChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // rdbInches
            // 
            this.rdbInches.AutoSize = true;
            this.rdbInches.Checked = true;
            this.rdbInches.Location = new System.Drawing.Point(19, 14);
            this.rdbInches.Name = "rdbInches";
            this.rdbInches.Size = new System.Drawing.Size(57, 17);
            this.rdbInches.TabIndex = 1;
            this.rdbInches.TabStop = true;
            this.rdbInches.Text = "Inches";
            this.rdbInches.UseVisualStyleBackColor = true;
            this.rdbInches.CheckedChanged += new System.EventHandler(this.frmMonSize_Load);
            // 
            // trbMonY
            // 
            this.trbMonY.Location = new System.Drawing.Point(6, 19);
            this.trbMonY.Maximum = 600;
            this.trbMonY.Minimum = 100;
            this.trbMonY.Name = "trbMonY";
            this.trbMonY.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbMonY.Size = new System.Drawing.Size(45, 452);
            this.trbMonY.TabIndex = 0;
            this.trbMonY.Value = 600;
            this.trbMonY.ValueChanged += new System.EventHandler(this.frmMonSize_Load);
            this.trbMonY.Scroll += new System.EventHandler(this.trbMonY_Scroll);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.trbMonY);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(1008, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(58, 477);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Size Y";
            // 
            // lblScreenHeight
            // 
            this.lblScreenHeight.AutoSize = true;
            this.lblScreenHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenHeight.Location = new System.Drawing.Point(12, 20);
            this.lblScreenHeight.Name = "lblScreenHeight";
            this.lblScreenHeight.Size = new System.Drawing.Size(137, 20);
            this.lblScreenHeight.TabIndex = 12;
            this.lblScreenHeight.Text = "lblScreenHeight";
            // 
            // lblScreenWidth
            // 
            this.lblScreenWidth.AutoSize = true;
            this.lblScreenWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenWidth.Location = new System.Drawing.Point(12, 40);
            this.lblScreenWidth.Name = "lblScreenWidth";
            this.lblScreenWidth.Size = new System.Drawing.Size(130, 20);
            this.lblScreenWidth.TabIndex = 12;
            this.lblScreenWidth.Text = "lblScreenWidth";
            // 
            // lblScreenDiagonal
            // 
            this.lblScreenDiagonal.AutoSize = true;
            this.lblScreenDiagonal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenDiagonal.Location = new System.Drawing.Point(12, 60);
            this.lblScreenDiagonal.Name = "lblScreenDiagonal";
            this.lblScreenDiagonal.Size = new System.Drawing.Size(155, 20);
            this.lblScreenDiagonal.TabIndex = 12;
            this.lblScreenDiagonal.Text = "lblScreenDiagonal";
            // 
            // picAbout
            // 
            this.picAbout.BackColor = System.Drawing.Color.Turquoise;
            this.picAbout.Image = global::MonitorSizeCalculator.Properties.Resources.monsize;
            this.picAbout.InitialImage = null;
            this.picAbout.Location = new System.Drawing.Point(433, 239);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(250, 171);
            this.picAbout.TabIndex = 13;
            this.picAbout.TabStop = false;
            this.picAbout.Tag = "dffaf";
            this.picAbout.Visible = false;
            this.picAbout.Click += new System.EventHandler(this.picAbout_Click);
            this.picAbout.MouseEnter += new System.EventHandler(this.picAbout_Click);
            // 
            // frmMonSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(1117, 648);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.lblScreenDiagonal);
            this.Controls.Add(this.lblScreenWidth);
            this.Controls.Add(this.numAspRY);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.numAspRX);
            this.Controls.Add(this.lblScreenHeight);
            this.Controls.Add(this.rdbSelectRatio);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numMonY);
            this.Controls.Add(this.numMonX);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMonSize";
            this.Text = "MonSize 1.0.0";
            this.Load += new System.EventHandler(this.frmMonSize_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.clickHelp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMonSize_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.numMonX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAspRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAspRY)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbMonY)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only this handler copies the slider position into screenY.
        /// </summary>
        private void trbMonY_Scroll(object sender, EventArgs e) {
            screenY = trbMonY.Value;
        }

        /// <summary>
        /// The help button only shows the about image.
        /// </summary>
        private void clickHelp(object sender, CancelEventArgs e) {
            picAbout.Visible = true;
        }

        /// <summary>
        /// Also wired to MouseEnter, so moving the pointer over the image hides it.
        /// </summary>
        private void picAbout_Click(object sender, EventArgs e) {
            picAbout.Visible = false;
        }

        private IContainer components = null;
        /// <summary>
        /// Off-screen image that InitializeSurface draws into and Paint copies to the window.
        /// </summary>
        private Bitmap m_objDrawingSurface;
        private double screenY = 600d;
        private double asprX;
        private double asprY;
        private double screenX;
        /// <summary>
        /// Top-left corner of the drawn rectangle, which also anchors the three labels.
        /// </summary>
        private int coordX = 25;
        private int coordY = 25;

    }
}
