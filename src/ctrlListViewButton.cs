/*
 * A button strip that moves the selection of the list view given through ListViewForButton. The up
 * and down buttons call PomestiIzbor with -1 and 1. btnSelectLVI and btnEscapeLV are public and
 * get no handler here, so the owner must hook their Click events. Until ListViewForButton is set,
 * the arrows do nothing.
 */
using System;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Small strip of buttons placed under a list view: up and down move the selection in
    /// ListViewForButton, btnSelectLVI chooses and btnEscapeLV leaves. The form that owns the list
    /// hooks the last two.
    /// </summary>
    public class ctrlListViewButton : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListView m_ListViewForButton;

        private System.Windows.Forms.Button btnNagore;
        private System.Windows.Forms.Button btnNadolu;
        public System.Windows.Forms.Button btnSelectLVI;
        public System.Windows.Forms.Button btnEscapeLV;

        public ctrlListViewButton()
        {
            InitializeComponent();
        }

        public ListView ListViewForButton
        {
            get { return m_ListViewForButton; }
            set { m_ListViewForButton = value; }
        }

        /// <summary>
        /// Selects the row that lies pomestuvanje rows from the selected one (the first row when
        /// none is selected) and gives the list the focus back.
        /// </summary>
        private void PomestiIzbor(int pomestuvanje)
        {
            if (m_ListViewForButton == null || m_ListViewForButton.Items.Count == 0)
                return;

            int index = 0;
            // For example, with row 3 selected, -1 gives row 2. With row 0 selected it gives -1,
            // which fails the range check below, so the selection stays and only the focus moves.
            if (m_ListViewForButton.SelectedIndices.Count > 0)
                index = m_ListViewForButton.SelectedIndices[0] + pomestuvanje;

            if (index >= 0 && index < m_ListViewForButton.Items.Count)
            {
                m_ListViewForButton.Items[index].Selected = true;
                m_ListViewForButton.Items[index].Focused = true;
                m_ListViewForButton.Items[index].EnsureVisible();
            }
            // Runs even when nothing moved, so focus returns to the list after every arrow click.
            m_ListViewForButton.Focus();
        }

        private void btnNagore_Click(object sender, EventArgs e)
        {
            PomestiIzbor(-1);
        }

        private void btnNadolu_Click(object sender, EventArgs e)
        {
            PomestiIzbor(1);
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
        /// Every button has TabStop false, so tabbing skips the strip and keyboard focus stays with
        /// the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNagore = new System.Windows.Forms.Button();
            this.btnNadolu = new System.Windows.Forms.Button();
            this.btnSelectLVI = new System.Windows.Forms.Button();
            this.btnEscapeLV = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnNagore
            // 
            this.btnNagore.Image = global::telmeNex.Properties.Resources.oX_strelka_nagore;
            this.btnNagore.Location = new System.Drawing.Point(0, 0);
            this.btnNagore.Name = "btnNagore";
            this.btnNagore.Size = new System.Drawing.Size(28, 20);
            this.btnNagore.TabIndex = 0;
            this.btnNagore.TabStop = false;
            this.btnNagore.Click += new System.EventHandler(this.btnNagore_Click);
            // 
            // btnNadolu
            // 
            this.btnNadolu.Image = global::telmeNex.Properties.Resources.oX_strelka_nadolu;
            this.btnNadolu.Location = new System.Drawing.Point(28, 0);
            this.btnNadolu.Name = "btnNadolu";
            this.btnNadolu.Size = new System.Drawing.Size(28, 20);
            this.btnNadolu.TabIndex = 1;
            this.btnNadolu.TabStop = false;
            this.btnNadolu.Click += new System.EventHandler(this.btnNadolu_Click);
            // 
            // btnSelectLVI
            // 
            this.btnSelectLVI.Image = global::telmeNex.Properties.Resources.oX_strelka_odberi;
            this.btnSelectLVI.Location = new System.Drawing.Point(56, 0);
            this.btnSelectLVI.Name = "btnSelectLVI";
            this.btnSelectLVI.Size = new System.Drawing.Size(28, 20);
            this.btnSelectLVI.TabIndex = 2;
            this.btnSelectLVI.TabStop = false;
            // 
            // btnEscapeLV
            // 
            this.btnEscapeLV.Image = global::telmeNex.Properties.Resources.oX_strelka_isklucci;
            this.btnEscapeLV.Location = new System.Drawing.Point(84, 0);
            this.btnEscapeLV.Name = "btnEscapeLV";
            this.btnEscapeLV.Size = new System.Drawing.Size(29, 20);
            this.btnEscapeLV.TabIndex = 3;
            this.btnEscapeLV.TabStop = false;
            // 
            // ctrlListViewButton
            // 
            this.Controls.Add(this.btnNagore);
            this.Controls.Add(this.btnNadolu);
            this.Controls.Add(this.btnSelectLVI);
            this.Controls.Add(this.btnEscapeLV);
            this.Name = "ctrlListViewButton";
            this.Size = new System.Drawing.Size(113, 20);
            this.ResumeLayout(false);
        }
    }
}
