namespace Psi
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmTestPsi
    {
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            ctrlPsi1 = new ctrlPsi();
            SuspendLayout();
            ctrlPsi1.Dock = DockStyle.Fill;
            ctrlPsi1.Location = new Point(0, 0);
            ctrlPsi1.MinimumSize = new Size(500, 500);
            ctrlPsi1.Name = "ctrlPsi1";
            ctrlPsi1.Size = new Size(784, 610);
            ctrlPsi1.TabIndex = 0;
            // 
            // frmTestPsi
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 610);
            Controls.Add(ctrlPsi1);
            Name = "frmTestPsi";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmTestPsi";
            Shown += new EventHandler(frmTestPsi_Shown);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ctrlPsi ctrlPsi1;

    }
}
