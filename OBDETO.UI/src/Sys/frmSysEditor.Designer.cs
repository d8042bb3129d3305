namespace OBDETO.UI.Sys
{
    partial class frmSysEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSysEditor));
            this.ctrlSys1 = new ctrlSysEditor();
            this.SuspendLayout();
            // 
            // ctrlSys1
            // 
            this.ctrlSys1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ctrlSys1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSys1.Location = new System.Drawing.Point(0, 0);
            this.ctrlSys1.Name = "ctrlSys1";
            this.ctrlSys1.ShowDSDP = false;
            this.ctrlSys1.ShowExtendedToolTips = true;
            this.ctrlSys1.Size = new System.Drawing.Size(1089, 715);
            this.ctrlSys1.TabIndex = 0;
            // 
            // frmSysEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 715);
            this.Controls.Add(this.ctrlSys1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSysEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private ctrlSysEditor ctrlSys1;
    }
}
