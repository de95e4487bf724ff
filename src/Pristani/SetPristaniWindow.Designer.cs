namespace PristaniNaMesici
{
    partial class SetPristaniWindow
    {
        private System.ComponentModel.IContainer components = null;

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
            this.autoPilotCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // autoPilotCheckBox
            // 
            this.autoPilotCheckBox.AutoSize = true;
            this.autoPilotCheckBox.Location = new System.Drawing.Point(12, 12);
            this.autoPilotCheckBox.Name = "autoPilotCheckBox";
            this.autoPilotCheckBox.Size = new System.Drawing.Size(70, 17);
            this.autoPilotCheckBox.TabIndex = 0;
            this.autoPilotCheckBox.Text = "Autopilot";
            this.autoPilotCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(12, 40);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // SetPristaniWindow
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 75);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.autoPilotCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPristaniWindow";
            this.Text = "Spustit";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox autoPilotCheckBox;
        private System.Windows.Forms.Button okButton;
    }
}
