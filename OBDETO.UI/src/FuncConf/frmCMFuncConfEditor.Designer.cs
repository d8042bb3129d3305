namespace OBDETO.UI.FuncConf
{
    partial class frmCMFuncConfEditor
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

        private void InitializeComponent()
        {
            this.ctrlCMFuncConfEditor1 = new ctrlCMFuncConfPresetEditor();
            this.SuspendLayout();
            // 
            // ctrlCMFuncConfEditor1
            // 
            this.ctrlCMFuncConfEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCMFuncConfEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCMFuncConfEditor1.Name = "ctrlCMFuncConfEditor1";
            this.ctrlCMFuncConfEditor1.Size = new System.Drawing.Size(668, 665);
            this.ctrlCMFuncConfEditor1.TabIndex = 4;
            this.ctrlCMFuncConfEditor1.OnAcceptChanges += new System.EventHandler(this.ctrlCMFuncConfEditor1_OnAcceptChanges);
            this.ctrlCMFuncConfEditor1.OnCancelChanges += new System.EventHandler(this.ctrlCMFuncConfEditor1_OnCancelChanges);
            // 
            // frmCMFuncConfEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 665);
            this.Controls.Add(this.ctrlCMFuncConfEditor1);
            this.Name = "frmCMFuncConfEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Functionality configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCMFuncConfEditor_FormClosed);
            this.ResumeLayout(false);
        }

        private ctrlCMFuncConfPresetEditor ctrlCMFuncConfEditor1;
    }
}
