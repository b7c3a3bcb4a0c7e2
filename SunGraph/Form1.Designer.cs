using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SunGraph
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonSaveAsPng;
        private System.Windows.Forms.CheckBox checkBoxTimesInUTC;
        private System.Windows.Forms.ComboBox comboBoxTimeZone;
/// <summary>
/// Latitude is limited to -90 to 90 in steps of 0.1.
/// </summary>
private NumericUpDownEx numericUpDownLat;
		/// <summary>
		/// Longitude runs from -180 to 181 in steps of 0.1. The extra degree lets stepping past 180
		/// reach numericUpDownLon_ValueChanged, which wraps the value.
		/// </summary>
		private NumericUpDownEx numericUpDownLon;
private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxStartJuly;
		private System.Windows.Forms.ComboBox comboBoxYear;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonPaypalDonate;
        private System.Windows.Forms.CheckBox checkBoxMoon;
 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
	            if (components != null)
		            components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonSaveAsPng = new System.Windows.Forms.Button();
			this.checkBoxTimesInUTC = new System.Windows.Forms.CheckBox();
			this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxStartJuly = new System.Windows.Forms.CheckBox();
			this.comboBoxYear = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonPaypalDonate = new System.Windows.Forms.Button();
			this.numericUpDownLon = new SunGraph.NumericUpDownEx();
			this.numericUpDownLat = new SunGraph.NumericUpDownEx();
			this.checkBoxMoon = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLat)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Latitude:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Longitude:";
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdate.Location = new System.Drawing.Point(703, 4);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
			this.buttonUpdate.TabIndex = 4;
			this.buttonUpdate.Text = "Update";
			this.buttonUpdate.UseVisualStyleBackColor = true;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Location = new System.Drawing.Point(12, 59);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(865, 391);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// buttonSaveAsPng
			// 
			this.buttonSaveAsPng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSaveAsPng.Location = new System.Drawing.Point(703, 29);
			this.buttonSaveAsPng.Name = "buttonSaveAsPng";
			this.buttonSaveAsPng.Size = new System.Drawing.Size(75, 23);
			this.buttonSaveAsPng.TabIndex = 5;
			this.buttonSaveAsPng.Text = "Save as png";
			this.buttonSaveAsPng.UseVisualStyleBackColor = true;
			this.buttonSaveAsPng.Click += new System.EventHandler(this.buttonSaveAsPng_Click);
			// 
			// checkBoxTimesInUTC
			// 
			this.checkBoxTimesInUTC.AutoSize = true;
			this.checkBoxTimesInUTC.Location = new System.Drawing.Point(363, 8);
			this.checkBoxTimesInUTC.Name = "checkBoxTimesInUTC";
			this.checkBoxTimesInUTC.Size = new System.Drawing.Size(90, 17);
			this.checkBoxTimesInUTC.TabIndex = 2;
			this.checkBoxTimesInUTC.Text = "Times in UTC";
			this.checkBoxTimesInUTC.UseVisualStyleBackColor = true;
			this.checkBoxTimesInUTC.CheckedChanged += new System.EventHandler(this.checkBoxTimesInUTC_CheckedChanged);
			// 
			// comboBoxTimeZone
			// 
			this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTimeZone.FormattingEnabled = true;
			this.comboBoxTimeZone.Location = new System.Drawing.Point(363, 31);
			this.comboBoxTimeZone.Name = "comboBoxTimeZone";
			this.comboBoxTimeZone.Size = new System.Drawing.Size(203, 21);
			this.comboBoxTimeZone.TabIndex = 3;
			this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeZone_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(138, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(201, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "latitude in decimal degrees, north positive";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(138, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(206, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "longitude in decimal degrees, east positive";
			// 
			// checkBoxStartJuly
			// 
			this.checkBoxStartJuly.AutoSize = true;
			this.checkBoxStartJuly.Checked = true;
			this.checkBoxStartJuly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxStartJuly.Location = new System.Drawing.Point(459, 8);
			this.checkBoxStartJuly.Name = "checkBoxStartJuly";
			this.checkBoxStartJuly.Size = new System.Drawing.Size(88, 17);
			this.checkBoxStartJuly.TabIndex = 10;
			this.checkBoxStartJuly.Text = "Start with july";
			this.checkBoxStartJuly.UseVisualStyleBackColor = true;
			this.checkBoxStartJuly.CheckedChanged += new System.EventHandler(this.checkBoxStartJuly_CheckedChanged);
			// 
			// comboBoxYear
			// 
			this.comboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxYear.FormattingEnabled = true;
			this.comboBoxYear.Location = new System.Drawing.Point(617, 32);
			this.comboBoxYear.Name = "comboBoxYear";
			this.comboBoxYear.Size = new System.Drawing.Size(74, 21);
			this.comboBoxYear.TabIndex = 11;
			this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxYear_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(579, 35);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Year:";
			// 
			// buttonPaypalDonate
			// 
			this.buttonPaypalDonate.Location = new System.Drawing.Point(784, 4);
			this.buttonPaypalDonate.Name = "buttonPaypalDonate";
			this.buttonPaypalDonate.Size = new System.Drawing.Size(93, 49);
			this.buttonPaypalDonate.TabIndex = 13;
			this.buttonPaypalDonate.Text = "D O N A T E";
			this.buttonPaypalDonate.UseVisualStyleBackColor = true;
			this.buttonPaypalDonate.Click += new System.EventHandler(this.buttonPaypalDonate_Click);
			// 
			// numericUpDownLon
			// 
			this.numericUpDownLon.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownLon.Location = new System.Drawing.Point(75, 33);
			this.numericUpDownLon.Maximum = new decimal(new int[] {
            181,
            0,
            0,
            0});
			this.numericUpDownLon.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
			this.numericUpDownLon.Name = "numericUpDownLon";
			this.numericUpDownLon.Size = new System.Drawing.Size(57, 20);
			this.numericUpDownLon.TabIndex = 1;
			this.numericUpDownLon.TextFormat = "000.0";
			this.numericUpDownLon.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownLon.ValueChanged += new System.EventHandler(this.numericUpDownLon_ValueChanged);
			// 
			// numericUpDownLat
			// 
			this.numericUpDownLat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownLat.Location = new System.Drawing.Point(75, 7);
			this.numericUpDownLat.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numericUpDownLat.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
			this.numericUpDownLat.Name = "numericUpDownLat";
			this.numericUpDownLat.Size = new System.Drawing.Size(57, 20);
			this.numericUpDownLat.TabIndex = 0;
			this.numericUpDownLat.TextFormat = "00.0";
			this.numericUpDownLat.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
			this.numericUpDownLat.ValueChanged += new System.EventHandler(this.numericUpDownLat_ValueChanged);
			// 
			// checkBoxMoon
			// 
			this.checkBoxMoon.AutoSize = true;
			this.checkBoxMoon.Checked = true;
			this.checkBoxMoon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMoon.Location = new System.Drawing.Point(617, 9);
			this.checkBoxMoon.Name = "checkBoxMoon";
			this.checkBoxMoon.Size = new System.Drawing.Size(72, 17);
			this.checkBoxMoon.TabIndex = 14;
			this.checkBoxMoon.Text = "Full Moon";
			this.checkBoxMoon.UseVisualStyleBackColor = true;
			this.checkBoxMoon.CheckedChanged += new System.EventHandler(this.checkBoxMoon_CheckedChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(889, 462);
			this.Controls.Add(this.checkBoxMoon);
			this.Controls.Add(this.buttonPaypalDonate);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxYear);
			this.Controls.Add(this.checkBoxStartJuly);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownLon);
			this.Controls.Add(this.numericUpDownLat);
			this.Controls.Add(this.comboBoxTimeZone);
			this.Controls.Add(this.checkBoxTimesInUTC);
			this.Controls.Add(this.buttonSaveAsPng);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonUpdate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(800, 500);
			this.Name = "Form1";
			this.Text = "SunGraph by Jane Doe";
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLat)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
            
        }
    }
}
