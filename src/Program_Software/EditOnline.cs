/*
 * Runs a modal dialog that edits one OnlineTestSetting within the limits of a Product. A
 * constructor either builds a default setting or takes an existing one. Load then fills the fields
 * from that setting, showing voltage and current with the product's number of decimal places. Save
 * parses the fields and checks each range, then truncates the values, writes them into the setting
 * and closes with DialogResult.OK. The caller reads ots after ShowDialog, and Cancel leaves the
 * setting untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// 修改 Online TEST 的 Recipe 設定
//
namespace Program_Software
{
    public class EditOnline : Form
    {
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCurr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCurr;
        private System.Windows.Forms.TextBox txtVolt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbVolt;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private Label label3;
        private ComboBox cmbUnit;
        private Label label2;

        /// <summary>
        /// Disposes the designer's component container when one exists, then lets the base Form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three text boxes share txt_TextChanged. The unit box is a DropDownList limited to
        /// hr, min and sec, which are exactly the units RunSeconde converts. Tab order runs time,
        /// unit, voltage, current, Save, Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCurr = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCurr = new System.Windows.Forms.TextBox();
            this.txtVolt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbVolt = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(136, 22);
            this.txtTime.Margin = new System.Windows.Forms.Padding(4);
            this.txtTime.MaxLength = 10;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(204, 26);
            this.txtTime.TabIndex = 1;
            this.txtTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Time Value";
            // 
            // lbCurr
            // 
            this.lbCurr.AutoSize = true;
            this.lbCurr.Location = new System.Drawing.Point(347, 168);
            this.lbCurr.Name = "lbCurr";
            this.lbCurr.Size = new System.Drawing.Size(44, 18);
            this.lbCurr.TabIndex = 5;
            this.lbCurr.Text = "(A/A)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "Current";
            // 
            // txtCurr
            // 
            this.txtCurr.Location = new System.Drawing.Point(136, 165);
            this.txtCurr.Margin = new System.Windows.Forms.Padding(4);
            this.txtCurr.MaxLength = 10;
            this.txtCurr.Name = "txtCurr";
            this.txtCurr.Size = new System.Drawing.Size(204, 26);
            this.txtCurr.TabIndex = 4;
            this.txtCurr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtVolt
            // 
            this.txtVolt.Location = new System.Drawing.Point(136, 116);
            this.txtVolt.Margin = new System.Windows.Forms.Padding(4);
            this.txtVolt.MaxLength = 10;
            this.txtVolt.Name = "txtVolt";
            this.txtVolt.Size = new System.Drawing.Size(204, 26);
            this.txtVolt.TabIndex = 3;
            this.txtVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(56, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "Voltage";
            // 
            // lbVolt
            // 
            this.lbVolt.AutoSize = true;
            this.lbVolt.Location = new System.Drawing.Point(347, 119);
            this.lbVolt.Name = "lbVolt";
            this.lbVolt.Size = new System.Drawing.Size(44, 18);
            this.lbVolt.TabIndex = 5;
            this.lbVolt.Text = "(V/V)";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(135, 219);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.TabIndex = 9;
            this.label3.Text = "Time Unit";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "hr",
            "min",
            "sec"});
            this.cmbUnit.Location = new System.Drawing.Point(136, 69);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(204, 26);
            this.cmbUnit.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(347, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 18);
            this.label2.TabIndex = 20;
            this.label2.Text = "(0.1~20000)";
            // 
            // EditOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 281);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCurr);
            this.Controls.Add(this.txtVolt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCurr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbVolt);
            this.Controls.Add(this.txtTime);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditOnline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Online Test";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Public so the caller can read the edited setting after the dialog returns OK.
        /// </summary>
        public OnlineTestSetting ots = null;
        Product p = null;
        
        /// <summary>
        /// Strings of zeros, one per decimal place. With VoltPoint 3, vp is "000", so the format
        /// "0.000" shows 5 as "5.000".
        /// </summary>
        string vp = string.Empty;
        string ip = string.Empty;

        /// <summary>
        /// New setting defaults: 0.1 A, the product's minimum voltage and 1 sec.
        /// </summary>
        public EditOnline(Product p)
        {
            this.ots = new OnlineTestSetting();
            this.ots.Curr = 0.1;
            this.ots.Volt = p.MinVolt;
            this.ots.TimeValue = 1;
            this.ots.TimeUnit = "sec";

            this.p = p;

            // The zero strings must be built before Load runs, because Load uses them as format
            // strings.
            for (int i = 0; i < p.VoltPoint; i++) this.vp += "0";
            for (int i = 0; i < p.CurrPoint; i++) this.ip += "0";

            this.InitializeComponent();
            this.Load += new EventHandler(this.EditOnline_Load);
        }

        /// <summary>
        /// The given setting is kept by reference, so Save writes straight into the caller's
        /// object.
        /// </summary>
        public EditOnline(Product p, OnlineTestSetting ots)
        {
            this.ots = ots;
            this.p = p;

            for (int i = 0; i < p.VoltPoint; i++) this.vp += "0";
            for (int i = 0; i < p.CurrPoint; i++) this.ip += "0";

            this.InitializeComponent();
            this.Load += new EventHandler(this.EditOnline_Load);
        }

        /// <summary>
        /// Replaces the designer's placeholder range labels with the product's real limits.
        /// </summary>
        private void EditOnline_Load(object sender, EventArgs e)
        {
            this.lbVolt.Text = string.Format("( {0} ~ {1}V )", this.p.MinVolt, this.p.RealVolt);
            this.lbCurr.Text = string.Format("( {0} ~ {1}A )", this.p.MinCurr, this.p.RealCurr);

            this.txtTime.Text = this.ots.TimeValue.ToString();
            this.cmbUnit.Text = this.ots.TimeUnit;
            this.txtVolt.Text = this.ots.Volt.ToString("0." + this.vp);
            this.txtCurr.Text = this.ots.Curr.ToString("0." + this.ip);
        }

        /// <summary>
        /// The checks run in order: time, then voltage, then current. The first failure shows a
        /// message and returns with the dialog still open and ots unchanged. The time limit of 0.1
        /// to 20000 is the same for every unit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            double timeValue = double.Parse(this.txtTime.Text);
            double volt = double.Parse(this.txtVolt.Text);
            double curr = double.Parse(this.txtCurr.Text);

            if (timeValue > 20000 || timeValue < 0.1)
            {
                MessageBox.Show("The value of time is out of the range.");
                return;
            }

            if (volt > this.p.RealVolt || volt < this.p.MinVolt)
            {
                MessageBox.Show("The value of voltage is out of the range.");
                return;
            }

            if (curr > this.p.RealCurr || curr < this.p.MinCurr)
            {
                MessageBox.Show("The value of current is out of the range.");
                return;
            }

            // Time keeps one decimal, so 1.29 becomes 1.2. Voltage and current keep the product's
            // VoltPoint and CurrPoint digits, and only values that passed the range checks are
            // stored.
            this.ots.TimeValue = this.Truncate(timeValue, 1);
            this.ots.TimeUnit = this.cmbUnit.Text;
            this.ots.Volt = this.Truncate(volt, this.p.VoltPoint);
            this.ots.Curr = this.Truncate(curr, this.p.CurrPoint);
            
            // Setting DialogResult is what makes the caller's ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Floors the value to the given decimal places. It is scaled as a decimal, since a double
        /// such as 4.35 * 100 falls just short of 435.
        /// </summary>
        private double Truncate(double value, int points)
        {
            // For example, 4.357 with 2 points gives scale 100; 435.7 floors to 435, and 435 / 100
            // gives 4.35. Flooring rounds down, so -1.234 becomes -1.24.
            decimal scale = (decimal)Math.Pow(10, points);
            return (double)(Math.Floor((decimal)value * scale) / scale);
        }

        /// <summary>
        /// Any text that doesn't parse, including an emptied box, is replaced at once: "0.1" in the
        /// time box and "0" in the others. The replacement raises TextChanged again, but it parses,
        /// so the handler stops there.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            double d;
            
            if ((sender as TextBox).Name == "txtTime")
            {
                if (!double.TryParse((sender as TextBox).Text, out d)) (sender as TextBox).Text = "0.1";
            }
            else
            {
                if (!double.TryParse((sender as TextBox).Text, out d)) (sender as TextBox).Text = "0";
            }
        }

        /// <summary>
        /// Closes without touching ots, so an edited setting keeps its earlier values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
