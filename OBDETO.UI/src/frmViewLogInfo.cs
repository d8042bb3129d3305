/*
 * Dialog that shows one log entry: the constructor stores a nullable timestamp and a message,
 * builds the controls, then fills a colour-tagged time label and a read-only memo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBDETO.UI
{
    public class frmViewLogInfo : Form
    {
        Nullable<DateTime> dt;
        string message;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.MemoEdit memoMessage;
        private DevExpress.XtraEditors.LabelControl lblMessageHeader;

        public frmViewLogInfo(Nullable<DateTime> dt, string message)
        {
            InitializeComponent();
            this.dt = dt;
            this.message = message;
            // Init must run after InitializeComponent, because it writes into the label and memo
            // that InitializeComponent creates.
            Init( );
        }
        void Init( )
        {
            try {
                // A null dt prints DateTime's default value, 1/1/0001 midnight, in the current
                // culture's format.
                this.lblTime.Text = "<color=gray>Time:</color> <color=black>" + dt.GetValueOrDefault( ).ToString( ) + "</color>";
                this.memoMessage.Text = message;
            }
            catch { }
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
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.memoMessage = new DevExpress.XtraEditors.MemoEdit();
            this.lblMessageHeader = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTime
            // 
            this.lblTime.AllowHtmlString = true;
            this.lblTime.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTime.Appearance.Options.UseForeColor = true;
            this.lblTime.Location = new System.Drawing.Point(12, 12);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(29, 14);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "<color=gray>Time:</color> ";
            // 
            // memoMessage
            // 
            this.memoMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoMessage.Location = new System.Drawing.Point(12, 52);
            this.memoMessage.Name = "memoMessage";
            this.memoMessage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoMessage.Properties.Appearance.Options.UseBackColor = true;
            this.memoMessage.Properties.ReadOnly = true;
            this.memoMessage.Size = new System.Drawing.Size(349, 121);
            this.memoMessage.TabIndex = 1;
            // 
            // lblMessageHeader
            // 
            this.lblMessageHeader.AllowHtmlString = true;
            this.lblMessageHeader.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblMessageHeader.Appearance.Options.UseForeColor = true;
            this.lblMessageHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMessageHeader.Location = new System.Drawing.Point(12, 34);
            this.lblMessageHeader.Name = "lblMessageHeader";
            this.lblMessageHeader.Size = new System.Drawing.Size(42, 14);
            this.lblMessageHeader.TabIndex = 2;
            this.lblMessageHeader.Text = "Message";
            // 
            // frmViewLogInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(373, 185);
            this.Controls.Add(this.lblMessageHeader);
            this.Controls.Add(this.memoMessage);
            this.Controls.Add(this.lblTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmViewLogInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Log Info";
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
