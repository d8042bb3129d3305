namespace OBDETO.UI.SysState
{
    partial class frmSysState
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
            this.ctrlSysState1 = new ctrlSysState();
            this.SuspendLayout();
            // 
            // ctrlSysState1
            // 
            this.ctrlSysState1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ctrlSysState1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSysState1.Location = new System.Drawing.Point(0, 0);
            this.ctrlSysState1.Name = "ctrlSysState1";
            this.ctrlSysState1.ShowDSDP = false;
            this.ctrlSysState1.ShowExtendedToolTips = true;
            this.ctrlSysState1.Size = new System.Drawing.Size(1080, 752);
            this.ctrlSysState1.TabIndex = 0;
            // 
            // frmSysState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 752);
            this.Controls.Add(this.ctrlSysState1);
            this.Name = "frmSysState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System State";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private ctrlSysState ctrlSysState1;
    }
}
