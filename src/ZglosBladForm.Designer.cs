namespace zensatia
{
    partial class ZglosBladForm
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
            this.labelTresc = new System.Windows.Forms.Label();
            this.textBoxTresc = new System.Windows.Forms.TextBox();
            this.buttonWyslij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTresc
            // 
            this.labelTresc.AutoSize = true;
            this.labelTresc.Location = new System.Drawing.Point(12, 9);
            this.labelTresc.Name = "labelTresc";
            this.labelTresc.Size = new System.Drawing.Size(105, 13);
            this.labelTresc.TabIndex = 0;
            this.labelTresc.Text = "Treść wiadomości:";
            // 
            // textBoxTresc
            // 
            this.textBoxTresc.Location = new System.Drawing.Point(12, 28);
            this.textBoxTresc.Multiline = true;
            this.textBoxTresc.Name = "textBoxTresc";
            this.textBoxTresc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTresc.Size = new System.Drawing.Size(400, 180);
            this.textBoxTresc.TabIndex = 1;
            // 
            // buttonWyslij
            // 
            this.buttonWyslij.Location = new System.Drawing.Point(337, 217);
            this.buttonWyslij.Name = "buttonWyslij";
            this.buttonWyslij.Size = new System.Drawing.Size(75, 23);
            this.buttonWyslij.TabIndex = 2;
            this.buttonWyslij.Text = "Wyślij";
            this.buttonWyslij.UseVisualStyleBackColor = true;
            this.buttonWyslij.Click += new System.EventHandler(this.buttonWyslij_Click);
            // 
            // ZglosBladForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 252);
            this.Controls.Add(this.buttonWyslij);
            this.Controls.Add(this.textBoxTresc);
            this.Controls.Add(this.labelTresc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZglosBladForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zgłoś błąd";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTresc;
        private System.Windows.Forms.TextBox textBoxTresc;
        private System.Windows.Forms.Button buttonWyslij;
    }
}
