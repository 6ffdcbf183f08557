namespace Talrelor.DALLENOR
{
    partial class NumberButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button theButton;
        private System.Windows.Forms.Label theLabel;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.theButton = new System.Windows.Forms.Button();
            this.theLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // theButton
            //
            this.theButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.theButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.theButton.BackColor = System.Drawing.SystemColors.Control;
            this.theButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theButton.Location = new System.Drawing.Point(0, 0);
            this.theButton.Name = "theButton";
            this.theButton.Size = new System.Drawing.Size(36, 36);
            this.theButton.TabIndex = 0;
            //
            // theLabel
            //
            this.theLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.theLabel.Location = new System.Drawing.Point(2, 2);
            this.theLabel.Name = "theLabel";
            this.theLabel.Size = new System.Drawing.Size(8, 12);
            this.theLabel.Text = "1";
            //
            // NumberButton
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.theLabel);
            this.Controls.Add(this.theButton);
            this.Name = "NumberButton";
            this.Size = new System.Drawing.Size(36, 36);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
