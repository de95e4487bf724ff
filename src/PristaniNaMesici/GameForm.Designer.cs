namespace PristaniNaMesici
{
    partial class GameForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel_landing = new System.Windows.Forms.Panel();
            this.panel_fuel = new System.Windows.Forms.Panel();
            this.timer_ticks = new System.Windows.Forms.Timer(this.components);
            this.label_fuel = new System.Windows.Forms.Label();
            this.label_fuel_val = new System.Windows.Forms.Label();
            this.checkBox_engine_up = new System.Windows.Forms.CheckBox();
            this.checkBox_engine_left = new System.Windows.Forms.CheckBox();
            this.checkBox_engine_right = new System.Windows.Forms.CheckBox();
            this.label_engines = new System.Windows.Forms.Label();
            this.label_landing_distance = new System.Windows.Forms.Label();
            this.label_landing_distance_x = new System.Windows.Forms.Label();
            this.label_landing_distance_y = new System.Windows.Forms.Label();
            this.label_speed_y = new System.Windows.Forms.Label();
            this.label_speed_x = new System.Windows.Forms.Label();
            this.label_speed = new System.Windows.Forms.Label();
            this.checkBox_zoom = new System.Windows.Forms.CheckBox();
            this.checkBox_navigation_lines = new System.Windows.Forms.CheckBox();
            this.checkBox_height_lines = new System.Windows.Forms.CheckBox();
            this.numericUpDown_height_lines = new System.Windows.Forms.NumericUpDown();
            this.label_speed_limit = new System.Windows.Forms.Label();
            this.numericUpDown_speed_limit = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ai = new System.Windows.Forms.CheckBox();
            this.label_position_y = new System.Windows.Forms.Label();
            this.label_position_x = new System.Windows.Forms.Label();
            this.label_position = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_speed_limit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_landing
            // 
            this.panel_landing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_landing.BackColor = System.Drawing.Color.White;
            this.panel_landing.Location = new System.Drawing.Point(107, 45);
            this.panel_landing.Name = "panel_landing";
            this.panel_landing.Size = new System.Drawing.Size(465, 405);
            this.panel_landing.TabIndex = 0;
            this.panel_landing.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_landing_Paint);
            // 
            // panel_fuel
            // 
            this.panel_fuel.Location = new System.Drawing.Point(24, 35);
            this.panel_fuel.Name = "panel_fuel";
            this.panel_fuel.Size = new System.Drawing.Size(30, 76);
            this.panel_fuel.TabIndex = 1;
            this.panel_fuel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_fuel_Paint);
            // 
            // timer_ticks
            // 
            this.timer_ticks.Enabled = true;
            this.timer_ticks.Tick += new System.EventHandler(this.timer_ticks_Tick);
            // 
            // label_fuel
            // 
            this.label_fuel.AutoSize = true;
            this.label_fuel.Location = new System.Drawing.Point(21, 9);
            this.label_fuel.Name = "label_fuel";
            this.label_fuel.Size = new System.Drawing.Size(27, 13);
            this.label_fuel.TabIndex = 0;
            this.label_fuel.Text = "Fuel";
            // 
            // label_fuel_val
            // 
            this.label_fuel_val.AutoSize = true;
            this.label_fuel_val.Location = new System.Drawing.Point(21, 114);
            this.label_fuel_val.Name = "label_fuel_val";
            this.label_fuel_val.Size = new System.Drawing.Size(25, 13);
            this.label_fuel_val.TabIndex = 2;
            this.label_fuel_val.Text = "???";
            // 
            // checkBox_engine_up
            // 
            this.checkBox_engine_up.AutoSize = true;
            this.checkBox_engine_up.Location = new System.Drawing.Point(38, 172);
            this.checkBox_engine_up.Name = "checkBox_engine_up";
            this.checkBox_engine_up.Size = new System.Drawing.Size(15, 14);
            this.checkBox_engine_up.TabIndex = 3;
            this.checkBox_engine_up.UseVisualStyleBackColor = true;
            // 
            // checkBox_engine_left
            // 
            this.checkBox_engine_left.AutoSize = true;
            this.checkBox_engine_left.Location = new System.Drawing.Point(55, 192);
            this.checkBox_engine_left.Name = "checkBox_engine_left";
            this.checkBox_engine_left.Size = new System.Drawing.Size(15, 14);
            this.checkBox_engine_left.TabIndex = 4;
            this.checkBox_engine_left.UseVisualStyleBackColor = true;
            // 
            // checkBox_engine_right
            // 
            this.checkBox_engine_right.AutoSize = true;
            this.checkBox_engine_right.Location = new System.Drawing.Point(23, 192);
            this.checkBox_engine_right.Name = "checkBox_engine_right";
            this.checkBox_engine_right.Size = new System.Drawing.Size(15, 14);
            this.checkBox_engine_right.TabIndex = 5;
            this.checkBox_engine_right.UseVisualStyleBackColor = true;
            // 
            // label_engines
            // 
            this.label_engines.AutoSize = true;
            this.label_engines.Location = new System.Drawing.Point(12, 146);
            this.label_engines.Name = "label_engines";
            this.label_engines.Size = new System.Drawing.Size(77, 13);
            this.label_engines.TabIndex = 6;
            this.label_engines.Text = "Active engines";
            // 
            // label_landing_distance
            // 
            this.label_landing_distance.AutoSize = true;
            this.label_landing_distance.Location = new System.Drawing.Point(13, 233);
            this.label_landing_distance.Name = "label_landing_distance";
            this.label_landing_distance.Size = new System.Drawing.Size(88, 13);
            this.label_landing_distance.TabIndex = 7;
            this.label_landing_distance.Text = "Landing distance";
            // 
            // label_landing_distance_x
            // 
            this.label_landing_distance_x.AutoSize = true;
            this.label_landing_distance_x.Location = new System.Drawing.Point(21, 255);
            this.label_landing_distance_x.Name = "label_landing_distance_x";
            this.label_landing_distance_x.Size = new System.Drawing.Size(38, 13);
            this.label_landing_distance_x.TabIndex = 8;
            this.label_landing_distance_x.Text = "X: ???";
            // 
            // label_landing_distance_y
            // 
            this.label_landing_distance_y.AutoSize = true;
            this.label_landing_distance_y.Location = new System.Drawing.Point(21, 277);
            this.label_landing_distance_y.Name = "label_landing_distance_y";
            this.label_landing_distance_y.Size = new System.Drawing.Size(38, 13);
            this.label_landing_distance_y.TabIndex = 9;
            this.label_landing_distance_y.Text = "Y: ???";
            // 
            // label_speed_y
            // 
            this.label_speed_y.AutoSize = true;
            this.label_speed_y.Location = new System.Drawing.Point(20, 345);
            this.label_speed_y.Name = "label_speed_y";
            this.label_speed_y.Size = new System.Drawing.Size(38, 13);
            this.label_speed_y.TabIndex = 12;
            this.label_speed_y.Text = "Y: ???";
            // 
            // label_speed_x
            // 
            this.label_speed_x.AutoSize = true;
            this.label_speed_x.Location = new System.Drawing.Point(20, 323);
            this.label_speed_x.Name = "label_speed_x";
            this.label_speed_x.Size = new System.Drawing.Size(38, 13);
            this.label_speed_x.TabIndex = 11;
            this.label_speed_x.Text = "X: ???";
            // 
            // label_speed
            // 
            this.label_speed.AutoSize = true;
            this.label_speed.Location = new System.Drawing.Point(12, 301);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new System.Drawing.Size(38, 13);
            this.label_speed.TabIndex = 10;
            this.label_speed.Text = "Speed";
            // 
            // checkBox_zoom
            // 
            this.checkBox_zoom.AutoSize = true;
            this.checkBox_zoom.Location = new System.Drawing.Point(120, 12);
            this.checkBox_zoom.Name = "checkBox_zoom";
            this.checkBox_zoom.Size = new System.Drawing.Size(53, 17);
            this.checkBox_zoom.TabIndex = 13;
            this.checkBox_zoom.Text = "Zoom";
            this.checkBox_zoom.UseVisualStyleBackColor = true;
            // 
            // checkBox_navigation_lines
            // 
            this.checkBox_navigation_lines.AutoSize = true;
            this.checkBox_navigation_lines.Location = new System.Drawing.Point(179, 12);
            this.checkBox_navigation_lines.Name = "checkBox_navigation_lines";
            this.checkBox_navigation_lines.Size = new System.Drawing.Size(101, 17);
            this.checkBox_navigation_lines.TabIndex = 14;
            this.checkBox_navigation_lines.Text = "Navigation lines";
            this.checkBox_navigation_lines.UseVisualStyleBackColor = true;
            // 
            // checkBox_height_lines
            // 
            this.checkBox_height_lines.AutoSize = true;
            this.checkBox_height_lines.Location = new System.Drawing.Point(286, 12);
            this.checkBox_height_lines.Name = "checkBox_height_lines";
            this.checkBox_height_lines.Size = new System.Drawing.Size(81, 17);
            this.checkBox_height_lines.TabIndex = 15;
            this.checkBox_height_lines.Text = "Height lines";
            this.checkBox_height_lines.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_height_lines
            // 
            this.numericUpDown_height_lines.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_height_lines.Location = new System.Drawing.Point(373, 11);
            this.numericUpDown_height_lines.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_height_lines.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_height_lines.Name = "numericUpDown_height_lines";
            this.numericUpDown_height_lines.Size = new System.Drawing.Size(49, 20);
            this.numericUpDown_height_lines.TabIndex = 16;
            this.numericUpDown_height_lines.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label_speed_limit
            // 
            this.label_speed_limit.AutoSize = true;
            this.label_speed_limit.Location = new System.Drawing.Point(428, 16);
            this.label_speed_limit.Name = "label_speed_limit";
            this.label_speed_limit.Size = new System.Drawing.Size(58, 13);
            this.label_speed_limit.TabIndex = 17;
            this.label_speed_limit.Text = "Speed limit";
            // 
            // numericUpDown_speed_limit
            // 
            this.numericUpDown_speed_limit.Enabled = false;
            this.numericUpDown_speed_limit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_speed_limit.Location = new System.Drawing.Point(492, 11);
            this.numericUpDown_speed_limit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_speed_limit.Name = "numericUpDown_speed_limit";
            this.numericUpDown_speed_limit.Size = new System.Drawing.Size(49, 20);
            this.numericUpDown_speed_limit.TabIndex = 18;
            this.numericUpDown_speed_limit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBox_ai
            // 
            this.checkBox_ai.AutoSize = true;
            this.checkBox_ai.Location = new System.Drawing.Point(12, 433);
            this.checkBox_ai.Name = "checkBox_ai";
            this.checkBox_ai.Size = new System.Drawing.Size(58, 17);
            this.checkBox_ai.TabIndex = 19;
            this.checkBox_ai.Text = "Use AI";
            this.checkBox_ai.UseVisualStyleBackColor = true;
            this.checkBox_ai.CheckedChanged += new System.EventHandler(this.checkBox_ai_CheckedChanged);
            // 
            // label_position_y
            // 
            this.label_position_y.AutoSize = true;
            this.label_position_y.Location = new System.Drawing.Point(17, 412);
            this.label_position_y.Name = "label_position_y";
            this.label_position_y.Size = new System.Drawing.Size(38, 13);
            this.label_position_y.TabIndex = 22;
            this.label_position_y.Text = "Y: ???";
            // 
            // label_position_x
            // 
            this.label_position_x.AutoSize = true;
            this.label_position_x.Location = new System.Drawing.Point(17, 390);
            this.label_position_x.Name = "label_position_x";
            this.label_position_x.Size = new System.Drawing.Size(38, 13);
            this.label_position_x.TabIndex = 21;
            this.label_position_x.Text = "X: ???";
            // 
            // label_position
            // 
            this.label_position.AutoSize = true;
            this.label_position.Location = new System.Drawing.Point(9, 368);
            this.label_position.Name = "label_position";
            this.label_position.Size = new System.Drawing.Size(44, 13);
            this.label_position.TabIndex = 20;
            this.label_position.Text = "Position";
            // 
            // GameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.label_position_y);
            this.Controls.Add(this.label_position_x);
            this.Controls.Add(this.label_position);
            this.Controls.Add(this.checkBox_ai);
            this.Controls.Add(this.numericUpDown_speed_limit);
            this.Controls.Add(this.label_speed_limit);
            this.Controls.Add(this.numericUpDown_height_lines);
            this.Controls.Add(this.checkBox_height_lines);
            this.Controls.Add(this.checkBox_navigation_lines);
            this.Controls.Add(this.checkBox_zoom);
            this.Controls.Add(this.label_speed_y);
            this.Controls.Add(this.label_speed_x);
            this.Controls.Add(this.label_speed);
            this.Controls.Add(this.label_landing_distance_y);
            this.Controls.Add(this.label_landing_distance_x);
            this.Controls.Add(this.label_landing_distance);
            this.Controls.Add(this.label_engines);
            this.Controls.Add(this.checkBox_engine_right);
            this.Controls.Add(this.checkBox_engine_left);
            this.Controls.Add(this.checkBox_engine_up);
            this.Controls.Add(this.label_fuel_val);
            this.Controls.Add(this.label_fuel);
            this.Controls.Add(this.panel_fuel);
            this.Controls.Add(this.panel_landing);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "GameForm";
            this.Text = "Lunar Landing | Jane Doe (125)";
            this.Load += new System.EventHandler(this.GameForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GameForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height_lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_speed_limit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_landing;
        private System.Windows.Forms.Panel panel_fuel;
        public System.Windows.Forms.Timer timer_ticks;
        private System.Windows.Forms.Label label_fuel;
        private System.Windows.Forms.Label label_fuel_val;
        private System.Windows.Forms.CheckBox checkBox_engine_up;
        private System.Windows.Forms.CheckBox checkBox_engine_left;
        private System.Windows.Forms.CheckBox checkBox_engine_right;
        private System.Windows.Forms.Label label_engines;
        private System.Windows.Forms.Label label_landing_distance;
        private System.Windows.Forms.Label label_landing_distance_x;
        private System.Windows.Forms.Label label_landing_distance_y;
        private System.Windows.Forms.Label label_speed_y;
        private System.Windows.Forms.Label label_speed_x;
        private System.Windows.Forms.Label label_speed;
        private System.Windows.Forms.CheckBox checkBox_zoom;
        private System.Windows.Forms.CheckBox checkBox_navigation_lines;
        private System.Windows.Forms.CheckBox checkBox_height_lines;
        private System.Windows.Forms.NumericUpDown numericUpDown_height_lines;
        private System.Windows.Forms.Label label_speed_limit;
        private System.Windows.Forms.NumericUpDown numericUpDown_speed_limit;
        private System.Windows.Forms.CheckBox checkBox_ai;
        private System.Windows.Forms.Label label_position_y;
        private System.Windows.Forms.Label label_position_x;
        private System.Windows.Forms.Label label_position;
    }
}
