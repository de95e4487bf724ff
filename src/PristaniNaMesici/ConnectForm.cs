/*
 * Dialog that collects a server address and a speed limit. Start is enabled only for a non-blank
 * address without spaces, and clicking it copies both values into Address and MaxSpeed, sets Valid
 * and closes the form, so a caller reads those properties once it has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PristaniNaMesici
{
    public class ConnectForm : Form
    {
        private Label label_limit;
        private Label label_address;
        private Label label_tickrate;
        private Button button_start;

        public NumericUpDown numericUpDown_ticks;
        public TextBox textBox_address;
        public NumericUpDown numericUpDown_speed;

        /// <summary>
        /// Stays false when the form is closed in any other way, and Address and MaxSpeed then keep
        /// their defaults.
        /// </summary>
        public bool Valid { get; private set; } = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConnectForm()
        {
            InitializeComponent();
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            Valid = true;

            Address = textBox_address.Text;
            // The cast truncates the decimal, so 12.9 becomes 12.
            MaxSpeed = (int) numericUpDown_speed.Value;

            Close();
        }

        public string Address { get; private set; }
        public int MaxSpeed { get; private set; }

        public void UpdateButtonState()
        {
            // Any space disables Start, so "localhost:8000" passes but "local host:8000" does not;
            // Load and every text change rerun this check.
            bool valid = !string.IsNullOrWhiteSpace(textBox_address.Text) && !textBox_address.Text.Contains(" ");
            button_start.Enabled = valid;
        }

        private void textBox_address_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        private void ConnectForm_Load(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_limit = new System.Windows.Forms.Label();
            this.label_address = new System.Windows.Forms.Label();
            this.label_tickrate = new System.Windows.Forms.Label();
            this.numericUpDown_ticks = new System.Windows.Forms.NumericUpDown();
            this.textBox_address = new System.Windows.Forms.TextBox();
            this.button_start = new System.Windows.Forms.Button();
            this.numericUpDown_speed = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ticks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_speed)).BeginInit();
            this.SuspendLayout();
            // 
            // label_limit
            // 
            this.label_limit.AutoSize = true;
            this.label_limit.Location = new System.Drawing.Point(12, 35);
            this.label_limit.Name = "label_limit";
            this.label_limit.Size = new System.Drawing.Size(91, 13);
            this.label_limit.TabIndex = 0;
            this.label_limit.Text = "Speed limit (0=off)";
            // 
            // label_address
            // 
            this.label_address.AutoSize = true;
            this.label_address.Location = new System.Drawing.Point(12, 9);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(45, 13);
            this.label_address.TabIndex = 1;
            this.label_address.Text = "Address";
            // 
            // label_tickrate
            // 
            this.label_tickrate.AutoSize = true;
            this.label_tickrate.Location = new System.Drawing.Point(12, 60);
            this.label_tickrate.Name = "label_tickrate";
            this.label_tickrate.Size = new System.Drawing.Size(89, 13);
            this.label_tickrate.TabIndex = 2;
            this.label_tickrate.Text = "Ticks per second";
            // 
            // numericUpDown_ticks
            // 
            this.numericUpDown_ticks.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_ticks.Location = new System.Drawing.Point(119, 58);
            this.numericUpDown_ticks.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_ticks.Name = "numericUpDown_ticks";
            this.numericUpDown_ticks.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_ticks.TabIndex = 3;
            this.numericUpDown_ticks.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // textBox_address
            // 
            this.textBox_address.Location = new System.Drawing.Point(119, 6);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(100, 20);
            this.textBox_address.TabIndex = 5;
            this.textBox_address.Text = "localhost:8000";
            this.textBox_address.TextChanged += new System.EventHandler(this.textBox_address_TextChanged);
            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(119, 84);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(100, 23);
            this.button_start.TabIndex = 6;
            this.button_start.Text = "Start";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // numericUpDown_speed
            // 
            this.numericUpDown_speed.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_speed.Location = new System.Drawing.Point(119, 32);
            this.numericUpDown_speed.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_speed.Name = "numericUpDown_speed";
            this.numericUpDown_speed.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_speed.TabIndex = 7;
            // 
            // ConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 122);
            this.Controls.Add(this.numericUpDown_speed);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.textBox_address);
            this.Controls.Add(this.numericUpDown_ticks);
            this.Controls.Add(this.label_tickrate);
            this.Controls.Add(this.label_address);
            this.Controls.Add(this.label_limit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.Text = "Connect Form";
            this.Load += new System.EventHandler(this.ConnectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ticks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_speed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
