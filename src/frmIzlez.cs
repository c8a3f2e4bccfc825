/*
 * A yes/no dialog. Both buttons lead into OnIzlezOdFaktura, which raises IzlezOdFaktura with the
 * answer and then closes the form. The question text is built from the program name passed to the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Asks whether to leave the named program. IzlezOdFaktura carries true for "Да" and false for
    /// "Не" or Escape; the dialog closes either way.
    /// </summary>
    public class frmIzlez : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raised once per answer, from whichever button ends the dialog.
        /// </summary>
        public event IzlezOdFakturaEventHandler IzlezOdFaktura;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrasanje;
        private System.Windows.Forms.Button btnDa;
        private System.Windows.Forms.Button btnNe;

        public frmIzlez(string naslov, string imeNaProgram)
        {
            InitializeComponent();
            this.Text = naslov;
            lblPrasanje.Text = "Дали сакате да излезете од " + imeNaProgram + "?";
        }

        /// <summary>
        /// Subscribers run before Close, so they see the dialog still open. With no subscriber, the
        /// answer goes nowhere and the form just closes.
        /// </summary>
        private void OnIzlezOdFaktura(bool izlez)
        {
            if (IzlezOdFaktura != null)
                IzlezOdFaktura(this, new IzlezOdFakturaEventArgs(izlez));
            Close();
        }

        private void btnDa_Click(object sender, EventArgs e)
        {
            OnIzlezOdFaktura(true);
        }

        private void btnNe_Click(object sender, EventArgs e)
        {
            OnIzlezOdFaktura(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnNe is the cancel button, so Escape answers "Не".
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrasanje = new System.Windows.Forms.Label();
            this.btnDa = new System.Windows.Forms.Button();
            this.btnNe = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrasanje
            // 
            this.lblPrasanje.Location = new System.Drawing.Point(12, 15);
            this.lblPrasanje.Name = "lblPrasanje";
            this.lblPrasanje.Size = new System.Drawing.Size(270, 30);
            this.lblPrasanje.TabIndex = 0;
            this.lblPrasanje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDa
            // 
            this.btnDa.Location = new System.Drawing.Point(66, 58);
            this.btnDa.Name = "btnDa";
            this.btnDa.Size = new System.Drawing.Size(75, 23);
            this.btnDa.TabIndex = 1;
            this.btnDa.Text = "Да";
            this.btnDa.UseVisualStyleBackColor = true;
            this.btnDa.Click += new System.EventHandler(this.btnDa_Click);
            // 
            // btnNe
            // 
            this.btnNe.Location = new System.Drawing.Point(153, 58);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(75, 23);
            this.btnNe.TabIndex = 2;
            this.btnNe.Text = "Не";
            this.btnNe.UseVisualStyleBackColor = true;
            this.btnNe.Click += new System.EventHandler(this.btnNe_Click);
            // 
            // frmIzlez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.CancelButton = this.btnNe;
            this.ClientSize = new System.Drawing.Size(294, 93);
            this.Controls.Add(this.btnNe);
            this.Controls.Add(this.btnDa);
            this.Controls.Add(this.lblPrasanje);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIzlez";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
