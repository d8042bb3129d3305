namespace OBDETO.UI.Prot
{
    partial class frmProtEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProtEditor));
            this.ctrlProtEditor1 = new ctrlProtEditor();
            this.SuspendLayout();
            // 
            // ctrlProtEditor1
            // 
            this.ctrlProtEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ctrlProtEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProtEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlProtEditor1.Name = "ctrlProtEditor1";
            this.ctrlProtEditor1.ShowDSDP = false;
            this.ctrlProtEditor1.ShowExtendedToolTips = true;
            this.ctrlProtEditor1.Size = new System.Drawing.Size(1184, 760);
            this.ctrlProtEditor1.TabIndex = 0;
            // 
            // frmProtEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 760);
            this.Controls.Add(this.ctrlProtEditor1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProtEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protection settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private ctrlProtEditor ctrlProtEditor1;
    }
}
