namespace telmeNex
{
    partial class frmAllVraboteni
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
            this.lstViewVraboteni = new System.Windows.Forms.ListView();
            this.columnID = new System.Windows.Forms.ColumnHeader();
            this.columnIme = new System.Windows.Forms.ColumnHeader();
            this.ctrlListViewButton1 = new ctrlListViewButton();
            this.SuspendLayout();
            // 
            // lstViewVraboteni
            // 
            this.lstViewVraboteni.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnID,
            this.columnIme});
            this.lstViewVraboteni.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstViewVraboteni.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstViewVraboteni.FullRowSelect = true;
            this.lstViewVraboteni.GridLines = true;
            this.lstViewVraboteni.Location = new System.Drawing.Point(0, 0);
            this.lstViewVraboteni.MultiSelect = false;
            this.lstViewVraboteni.Name = "lstViewVraboteni";
            this.lstViewVraboteni.Size = new System.Drawing.Size(303, 319);
            this.lstViewVraboteni.TabIndex = 2;
            this.lstViewVraboteni.UseCompatibleStateImageBehavior = false;
            this.lstViewVraboteni.View = System.Windows.Forms.View.Details;
            this.lstViewVraboteni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewVraboteni_KeyPress);
            // 
            // columnID
            // 
            this.columnID.Text = "Картичка";
            this.columnID.Width = 80;
            // 
            // columnIme
            // 
            this.columnIme.Text = "Име и презиме";
            this.columnIme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIme.Width = 190;
            // 
            // ctrlListViewButton1
            // 
            this.ctrlListViewButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlListViewButton1.ListViewForButton = null;
            this.ctrlListViewButton1.Location = new System.Drawing.Point(187, 324);
            this.ctrlListViewButton1.Name = "ctrlListViewButton1";
            this.ctrlListViewButton1.Size = new System.Drawing.Size(113, 20);
            this.ctrlListViewButton1.TabIndex = 3;
            // 
            // frmAllVraboteni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 346);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlListViewButton1);
            this.Controls.Add(this.lstViewVraboteni);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAllVraboteni";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вработени";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ListView lstViewVraboteni;
        private System.Windows.Forms.ColumnHeader columnID;
        private System.Windows.Forms.ColumnHeader columnIme;
        private ctrlListViewButton ctrlListViewButton1;
    }
}
