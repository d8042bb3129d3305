namespace VeltaRio.Forms
{
   partial class frmTestRC5FwUpload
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestRC5FwUpload));
         this.worker = new System.ComponentModel.BackgroundWorker();
         this.ctrlRC5FwUpload21 = new VeltaRio.Controls.ctrlRC5FwUpload();
         this.SuspendLayout();
         // 
         // worker
         // 
         this.worker.WorkerReportsProgress = true;
         this.worker.WorkerSupportsCancellation = true;
         this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
         this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
         this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
         // 
         // ctrlRC5FwUpload21
         // 
         this.ctrlRC5FwUpload21.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ctrlRC5FwUpload21.Location = new System.Drawing.Point(0, 0);
         this.ctrlRC5FwUpload21.Name = "ctrlRC5FwUpload21";
         this.ctrlRC5FwUpload21.Size = new System.Drawing.Size(544, 530);
         this.ctrlRC5FwUpload21.TabIndex = 0;
         this.ctrlRC5FwUpload21.OnUserAbort += new System.EventHandler(this.ctrlRC5FwUpload21_OnUserAbort);
         this.ctrlRC5FwUpload21.OnCloseClick += new System.EventHandler(this.ctrlRC5FwUpload21_OnCloseClick);
         // 
         // frmTestRC5FwUpload
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(544, 530);
         this.Controls.Add(this.ctrlRC5FwUpload21);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimumSize = new System.Drawing.Size(450, 500);
         this.Name = "frmTestRC5FwUpload";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Updating firmware...";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTestRC5FwUpload_FormClosing);
         this.Shown += new System.EventHandler(this.frmTestFwUpload_Shown);
         this.ResumeLayout(false);

      }

      #endregion

      private System.ComponentModel.BackgroundWorker worker;
      private VeltaRio.Controls.ctrlRC5FwUpload ctrlRC5FwUpload21;
   }
}
