/*
 * Shows a modal settings dialog for the text-file import and export configuration: two folder
 * paths, three shift time ranges, an administration shift, and integer minute and status values.
 * The constructor loads a CXML through CGetAndSetXML, copies its values into the controls, and
 * then blocks in ShowDialog until Save (DialogResult.OK) or Cancel closes the form.
 * ControlToObject reloads the stored CXML and overwrites only the fields this form edits. It joins
 * each From/To pair into one "from-to" string, which ObjectToControl later splits again at fixed
 * positions. Leave handlers on the four numeric boxes warn about blank or non-integer entries and
 * return focus, and the browse buttons fill the path boxes from a folder picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace telmeNex
{
    /// <summary>
    /// Text file config form
    /// </summary>
    public class frmConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loader used both at startup and again in ControlToObject, so each save starts from
        /// freshly read stored values.
        /// </summary>
        private CGetAndSetXML m_getANDsetXML = null;
        /// <summary>
        /// Settings object last read from the XML; ObjectToControl fills the form from it, and
        /// ControlToObject replaces it with a fresh copy before writing the edited values into it.
        /// </summary>
        private CXML m_xml = null;
        private System.ComponentModel.IContainer components;
        #region UI Control variables
        private System.Windows.Forms.GroupBox groupBoxConfig;
        private System.Windows.Forms.Label lblEportPath;
        private txtControl txtExport;
        private System.Windows.Forms.Label lblImportPath;
        private txtControl txtImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblStatusFix;
        private txtControl txtStatusCasovi;
        private maskedtxtControl txtPrvaSmenaOd;
        private System.Windows.Forms.Label lblPrvaSmenaDo;
        private maskedtxtControl txtPrvaSmenaDo;
        private System.Windows.Forms.Label lblPrvaSmenaOd;
        private maskedtxtControl txtTretaSmenaOd;
        private System.Windows.Forms.Label lblTretaSmenaDo;
        private maskedtxtControl txtTretaSmenaDo;
        private System.Windows.Forms.Label lblTretaSmenaOd;
        private maskedtxtControl txtVtoraSmenaOD;
        private System.Windows.Forms.Label lblVtoraSmenaDo;
        private maskedtxtControl txtVtoraSmenaDo;
        private System.Windows.Forms.Label lblVtoraSmenaOd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatusCasoviOpisFix;
        private System.Windows.Forms.Label lblDozvolenVlezIzlezOpisFix;
        private System.Windows.Forms.Label lblDozvolenVlezIzlezFix;
        private txtControl txtDozvolenVlezIzlez;
        private System.Windows.Forms.Label lblAdmiSmenaFix;
        private maskedtxtControl txtAdminSmenaDo;
        private maskedtxtControl txtAdminSmenaOd;
        private System.Windows.Forms.Label lblAdminSmenaDo;
        private System.Windows.Forms.Label lblAdmDeptFix;
        private txtControl txtAdminDept;
        private txtControl txtAdminDozvolenoVreme;
        private System.Windows.Forms.Label lblAdminDozvVremeFix;
        private System.Windows.Forms.Label lbladminDozVremeOpisFix;
       #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmConfig()
        {
            // The controls must exist before ObjectToControl writes into them, so this call comes
            // first.
            InitializeComponent();

            m_getANDsetXML = new CGetAndSetXML();
            m_xml = m_getANDsetXML.GetFromXML(); //read values from xml file
            ObjectToControl(m_xml);  //fill UI filds with the xml values
            // Because the dialog is shown from the constructor, the constructor returns only after
            // the user closes the form; btnSave sets DialogResult.OK and btnCancel sets Cancel.
            this.ShowDialog();
        }
        /// <summary>
        /// Fill fields with values form the CXML
        /// </summary>
        /// <param name="myxml">CXML holds config file setings</param>
        private void ObjectToControl(CXML myxml)
        {
            txtImport.Text = myxml.FolderPath.Trim();
            txtExport.Text = myxml.PathExport.Trim();
            txtStatusCasovi.Text = myxml.ZaboravenStatus.Trim();
            // Each shift string is read as two fixed 8-character times around one separator:
            // "07:00:00-15:00:00" gives "07:00:00" from index 0 and "15:00:00" from index 9, and a
            // string shorter than 17 characters makes Substring throw ArgumentOutOfRangeException.
            txtPrvaSmenaOd.Text = myxml.PrvaSmena.Substring(0, 8).Trim();
            txtPrvaSmenaDo.Text = myxml.PrvaSmena.Substring(9, 8).Trim();
            txtVtoraSmenaOD.Text = myxml.VtoraSmena.Substring(0, 8).Trim();
            txtVtoraSmenaDo.Text = myxml.VtoraSmena.Substring(9, 8).Trim();
            txtTretaSmenaOd.Text = myxml.TretaSmena.Substring(0, 8).Trim();
            txtTretaSmenaDo.Text = myxml.TretaSmena.Substring(9, 8).Trim();
            txtDozvolenVlezIzlez.Text = myxml.DozvolenoVremeZaSmena.Trim();
            txtAdminDept.Text = myxml.AdministracijaDept.Trim();
            // Only the administration shift is checked before splitting; when it is exactly empty,
            // both admin time boxes are left as they are instead of reaching Substring.
            if (myxml.AdministracijaSmena != string.Empty)
            {
                txtAdminSmenaOd.Text = myxml.AdministracijaSmena.Substring(0, 8).Trim();
                txtAdminSmenaDo.Text = myxml.AdministracijaSmena.Substring(9, 8).Trim();
            }
            txtAdminDozvolenoVreme.Text = myxml.AdministracijaDozvolenoVreme.Trim();
        }
        /// <summary>
        /// Move values from UI to CXML object
        /// </summary>
        /// <returns>CXML object</returns>
        public CXML ControlToObject()
        {
            //read the xml values so we can replase the text file values only
            m_xml = m_getANDsetXML.GetFromXML();
            m_xml.FolderPath = txtImport.Text.Trim(); // import file path
            m_xml.PathExport = txtExport.Text.Trim(); //export file path
            m_xml.ZaboravenStatus = txtStatusCasovi.Text.Trim();
            // Joining From and To with "-" rebuilds the 17-character layout that ObjectToControl
            // splits, provided both masked boxes hold full "HH:MM:SS" values; for example
            // "22:00:00" and "06:00:00" become "22:00:00-06:00:00".
            m_xml.PrvaSmena = txtPrvaSmenaOd.Text.Trim() + "-" + txtPrvaSmenaDo.Text.Trim();
            m_xml.VtoraSmena = txtVtoraSmenaOD.Text.Trim() + "-" + txtVtoraSmenaDo.Text.Trim();
            m_xml.TretaSmena = txtTretaSmenaOd.Text.Trim() + "-" + txtTretaSmenaDo.Text.Trim();
            m_xml.DozvolenoVremeZaSmena = txtDozvolenVlezIzlez.Text.Trim();
            m_xml.AdministracijaDept = txtAdminDept.Text.Trim();
            // With both administration times left blank (only the mask's colons remain) it is
            // stored empty, which ObjectToControl skips.
            if (txtAdminSmenaOd.Text.Trim(' ', ':') == "" && txtAdminSmenaDo.Text.Trim(' ', ':') == "")
                m_xml.AdministracijaSmena = string.Empty;
            else
                m_xml.AdministracijaSmena = txtAdminSmenaOd.Text.Trim() + "-" + txtAdminSmenaDo.Text.Trim();
            m_xml.AdministracijaDozvolenoVreme = txtAdminDozvolenoVreme.Text.Trim();
            // The returned object is the same instance held in m_xml; nothing in this method
            // writes it back to the file.
            return m_xml;
        }
        /// <summary>
        /// Leave textbox txtStatusCasovi event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStatusCasovi_Leave(object sender, EventArgs e)
        {
           // Blank input falls to the else branch and gets the same warning as non-numeric input
           // before focus returns to this box.
           if(((TextBox)sender).Text.Trim() != "") 
            {
                try
                { 
                    // Convert.ToInt32 throws for text such as "ab", which is caught below with a
                    // warning; a negative value such as "-5" only returns focus without a message,
                    // while "0" and positive numbers pass.
                    if (Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
                    {
                        txtStatusCasovi.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    txtStatusCasovi.Focus();
                }
            }
            else
            {
                MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                txtStatusCasovi.Focus();
            }
        }
        /// <summary>
        /// Leave textbox txtDozvolenVlezIzlez event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDozvolenVlezIzlez_Leave(object sender, EventArgs e)
        {
            // Same checks as txtStatusCasovi_Leave: blank or non-integer text warns, and a
            // negative value silently refocuses; MaxLength 3 allows up to 999 here.
            if (((TextBox)sender).Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
                    {
                        txtDozvolenVlezIzlez.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    txtDozvolenVlezIzlez.Focus();
                }
            }
            else
            {
                MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                txtDozvolenVlezIzlez.Focus();
            }
        }
        /// <summary>
        /// Leave textbox txtAdminDept event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdminDept_Leave(object sender, EventArgs e)
        {
            // Same integer check for the administration department; MaxLength 2 limits accepted
            // values to 0 through 99.
            if (((TextBox)sender).Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
                    {
                        txtAdminDept.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    txtAdminDept.Focus();
                }
            }
            else
            {
                MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                txtAdminDept.Focus();
            }
        }
        /// <summary>
        /// Leave textbox txtAdminDozvolenoVreme event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdminDozvolenoVreme_Leave(object sender, EventArgs e)
        {
            // Same integer check for the administration in/out minutes, limited to three
            // characters by MaxLength.
            if (((TextBox)sender).Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
                    {
                        txtAdminDozvolenoVreme.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    txtAdminDozvolenoVreme.Focus();
                }
            }
            else
            {
                MessageBox.Show("Мора да внесете цел број.", "Предупредување!", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                txtAdminDozvolenoVreme.Focus();
            }
        }
        /// <summary>
        /// Opens a browse folder dialog for importing the files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog b = new FolderBrowserDialog();
            // A non-empty current path is passed in as the starting folder; the text box changes
            // only when the user confirms with OK, so Cancel keeps the old path.
            if (!string.IsNullOrEmpty(txtImport.Text))
            {
                b.SelectedPath = txtImport.Text;
            }
            if (b.ShowDialog() == DialogResult.OK)
            {
                txtImport.Text = b.SelectedPath;
            }
        }
        /// <summary>
        /// Opens a browse folder dialog for exporting the files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog b = new FolderBrowserDialog();
            // Mirrors btnImport_Click for the export folder.
            if (!string.IsNullOrEmpty(txtExport.Text))
            {
                b.SelectedPath = txtExport.Text;
            }
            if (b.ShowDialog() == DialogResult.OK)
            {
                txtExport.Text = b.SelectedPath;
            }
        }
        /// <summary>
        /// Disposes the component container when one is present, then lets the base class dispose
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)//memory disposal
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: creates and places every control, sets the "00:00:00" masks that the
        /// shift splitting relies on, wires the Leave and Click handlers, and fixes the window at
        /// 530 by 320 by giving it equal minimum and maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.txtAdminDozvolenoVreme = new telmeNex.txtControl();
            this.lblAdminDozvVremeFix = new System.Windows.Forms.Label();
            this.txtAdminSmenaDo = new telmeNex.maskedtxtControl();
            this.txtAdminSmenaOd = new telmeNex.maskedtxtControl();
            this.lblAdminSmenaDo = new System.Windows.Forms.Label();
            this.txtAdminDept = new telmeNex.txtControl();
            this.txtDozvolenVlezIzlez = new telmeNex.txtControl();
            this.txtStatusCasovi = new telmeNex.txtControl();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblEportPath = new System.Windows.Forms.Label();
            this.txtExport = new telmeNex.txtControl();
            this.lblTretaSmenaOd = new System.Windows.Forms.Label();
            this.lblVtoraSmenaOd = new System.Windows.Forms.Label();
            this.lblPrvaSmenaOd = new System.Windows.Forms.Label();
            this.lblImportPath = new System.Windows.Forms.Label();
            this.txtImport = new telmeNex.txtControl();
            this.txtPrvaSmenaOd = new telmeNex.maskedtxtControl();
            this.lblVtoraSmenaDo = new System.Windows.Forms.Label();
            this.txtTretaSmenaDo = new telmeNex.maskedtxtControl();
            this.txtTretaSmenaOd = new telmeNex.maskedtxtControl();
            this.lblTretaSmenaDo = new System.Windows.Forms.Label();
            this.txtVtoraSmenaOD = new telmeNex.maskedtxtControl();
            this.txtVtoraSmenaDo = new telmeNex.maskedtxtControl();
            this.lblPrvaSmenaDo = new System.Windows.Forms.Label();
            this.txtPrvaSmenaDo = new telmeNex.maskedtxtControl();
            this.lblAdmiSmenaFix = new System.Windows.Forms.Label();
            this.lblAdmDeptFix = new System.Windows.Forms.Label();
            this.lblDozvolenVlezIzlezFix = new System.Windows.Forms.Label();
            this.lblStatusFix = new System.Windows.Forms.Label();
            this.lblDozvolenVlezIzlezOpisFix = new System.Windows.Forms.Label();
            this.lblStatusCasoviOpisFix = new System.Windows.Forms.Label();
            this.lbladminDozVremeOpisFix = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.Controls.Add(this.txtAdminDozvolenoVreme);
            this.groupBoxConfig.Controls.Add(this.lblAdminDozvVremeFix);
            this.groupBoxConfig.Controls.Add(this.txtAdminSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtAdminSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblAdminSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtAdminDept);
            this.groupBoxConfig.Controls.Add(this.txtDozvolenVlezIzlez);
            this.groupBoxConfig.Controls.Add(this.txtStatusCasovi);
            this.groupBoxConfig.Controls.Add(this.btnExport);
            this.groupBoxConfig.Controls.Add(this.btnImport);
            this.groupBoxConfig.Controls.Add(this.lblEportPath);
            this.groupBoxConfig.Controls.Add(this.txtExport);
            this.groupBoxConfig.Controls.Add(this.lblTretaSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblVtoraSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblPrvaSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblImportPath);
            this.groupBoxConfig.Controls.Add(this.txtImport);
            this.groupBoxConfig.Controls.Add(this.txtPrvaSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblVtoraSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtTretaSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtTretaSmenaOd);
            this.groupBoxConfig.Controls.Add(this.lblTretaSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtVtoraSmenaOD);
            this.groupBoxConfig.Controls.Add(this.txtVtoraSmenaDo);
            this.groupBoxConfig.Controls.Add(this.lblPrvaSmenaDo);
            this.groupBoxConfig.Controls.Add(this.txtPrvaSmenaDo);
            this.groupBoxConfig.Controls.Add(this.lblAdmiSmenaFix);
            this.groupBoxConfig.Controls.Add(this.lblAdmDeptFix);
            this.groupBoxConfig.Controls.Add(this.lblDozvolenVlezIzlezFix);
            this.groupBoxConfig.Controls.Add(this.lblStatusFix);
            this.groupBoxConfig.Controls.Add(this.lblDozvolenVlezIzlezOpisFix);
            this.groupBoxConfig.Controls.Add(this.lblStatusCasoviOpisFix);
            this.groupBoxConfig.Controls.Add(this.lbladminDozVremeOpisFix);
            this.groupBoxConfig.Location = new System.Drawing.Point(3, 5);
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.Size = new System.Drawing.Size(516, 252);
            this.groupBoxConfig.TabIndex = 0;
            this.groupBoxConfig.TabStop = false;
            // 
            // txtAdminDozvolenoVreme
            // 
            this.txtAdminDozvolenoVreme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdminDozvolenoVreme.Location = new System.Drawing.Point(162, 206);
            this.txtAdminDozvolenoVreme.MaxLength = 3;
            this.txtAdminDozvolenoVreme.Name = "txtAdminDozvolenoVreme";
            this.txtAdminDozvolenoVreme.Size = new System.Drawing.Size(28, 21);
            this.txtAdminDozvolenoVreme.TabIndex = 11;
            this.txtAdminDozvolenoVreme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAdminDozvolenoVreme.Leave += new System.EventHandler(this.txtAdminDozvolenoVreme_Leave);
            // 
            // lblAdminDozvVremeFix
            // 
            this.lblAdminDozvVremeFix.BackColor = System.Drawing.Color.Transparent;
            this.lblAdminDozvVremeFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdminDozvVremeFix.Location = new System.Drawing.Point(9, 209);
            this.lblAdminDozvVremeFix.Name = "lblAdminDozvVremeFix";
            this.lblAdminDozvVremeFix.Size = new System.Drawing.Size(156, 15);
            this.lblAdminDozvVremeFix.TabIndex = 83;
            this.lblAdminDozvVremeFix.Text = "Админ. време в/и:";
            this.lblAdminDozvVremeFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdminSmenaDo
            // 
            this.txtAdminSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdminSmenaDo.Location = new System.Drawing.Point(275, 229);
            this.txtAdminSmenaDo.Mask = "00:00:00";
            this.txtAdminSmenaDo.Name = "txtAdminSmenaDo";
            this.txtAdminSmenaDo.Size = new System.Drawing.Size(74, 21);
            this.txtAdminSmenaDo.TabIndex = 13;
            this.txtAdminSmenaDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAdminSmenaOd
            // 
            this.txtAdminSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdminSmenaOd.Location = new System.Drawing.Point(162, 229);
            this.txtAdminSmenaOd.Mask = "00:00:00";
            this.txtAdminSmenaOd.Name = "txtAdminSmenaOd";
            this.txtAdminSmenaOd.Size = new System.Drawing.Size(74, 21);
            this.txtAdminSmenaOd.TabIndex = 12;
            this.txtAdminSmenaOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAdminSmenaDo
            // 
            this.lblAdminSmenaDo.BackColor = System.Drawing.Color.Transparent;
            this.lblAdminSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdminSmenaDo.Location = new System.Drawing.Point(242, 234);
            this.lblAdminSmenaDo.Name = "lblAdminSmenaDo";
            this.lblAdminSmenaDo.Size = new System.Drawing.Size(30, 15);
            this.lblAdminSmenaDo.TabIndex = 81;
            this.lblAdminSmenaDo.Text = "до:";
            this.lblAdminSmenaDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdminDept
            // 
            this.txtAdminDept.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdminDept.Location = new System.Drawing.Point(162, 183);
            this.txtAdminDept.MaxLength = 2;
            this.txtAdminDept.Name = "txtAdminDept";
            this.txtAdminDept.Size = new System.Drawing.Size(28, 21);
            this.txtAdminDept.TabIndex = 10;
            this.txtAdminDept.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAdminDept.Leave += new System.EventHandler(this.txtAdminDept_Leave);
            // 
            // txtDozvolenVlezIzlez
            // 
            this.txtDozvolenVlezIzlez.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDozvolenVlezIzlez.Location = new System.Drawing.Point(162, 89);
            this.txtDozvolenVlezIzlez.MaxLength = 3;
            this.txtDozvolenVlezIzlez.Name = "txtDozvolenVlezIzlez";
            this.txtDozvolenVlezIzlez.Size = new System.Drawing.Size(28, 21);
            this.txtDozvolenVlezIzlez.TabIndex = 3;
            this.txtDozvolenVlezIzlez.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDozvolenVlezIzlez.Leave += new System.EventHandler(this.txtDozvolenVlezIzlez_Leave);
            // 
            // txtStatusCasovi
            // 
            this.txtStatusCasovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtStatusCasovi.Location = new System.Drawing.Point(162, 66);
            this.txtStatusCasovi.MaxLength = 2;
            this.txtStatusCasovi.Name = "txtStatusCasovi";
            this.txtStatusCasovi.Size = new System.Drawing.Size(28, 21);
            this.txtStatusCasovi.TabIndex = 2;
            this.txtStatusCasovi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStatusCasovi.Leave += new System.EventHandler(this.txtStatusCasovi_Leave);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(448, 42);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(52, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "Барај";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(448, 19);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(52, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.TabStop = false;
            this.btnImport.Text = "Барај";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblEportPath
            // 
            this.lblEportPath.Location = new System.Drawing.Point(10, 46);
            this.lblEportPath.Name = "lblEportPath";
            this.lblEportPath.Size = new System.Drawing.Size(111, 15);
            this.lblEportPath.TabIndex = 3;
            this.lblEportPath.Text = "Експорт патека:";
            this.lblEportPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExport
            // 
            this.txtExport.Location = new System.Drawing.Point(127, 43);
            this.txtExport.Name = "txtExport";
            this.txtExport.Size = new System.Drawing.Size(315, 21);
            this.txtExport.TabIndex = 1;
            // 
            // lblTretaSmenaOd
            // 
            this.lblTretaSmenaOd.BackColor = System.Drawing.Color.Transparent;
            this.lblTretaSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTretaSmenaOd.Location = new System.Drawing.Point(12, 162);
            this.lblTretaSmenaOd.Name = "lblTretaSmenaOd";
            this.lblTretaSmenaOd.Size = new System.Drawing.Size(112, 15);
            this.lblTretaSmenaOd.TabIndex = 69;
            this.lblTretaSmenaOd.Text = "Трета смена од:";
            this.lblTretaSmenaOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVtoraSmenaOd
            // 
            this.lblVtoraSmenaOd.BackColor = System.Drawing.Color.Transparent;
            this.lblVtoraSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVtoraSmenaOd.Location = new System.Drawing.Point(12, 138);
            this.lblVtoraSmenaOd.Name = "lblVtoraSmenaOd";
            this.lblVtoraSmenaOd.Size = new System.Drawing.Size(112, 15);
            this.lblVtoraSmenaOd.TabIndex = 63;
            this.lblVtoraSmenaOd.Text = "Втора смена од:";
            this.lblVtoraSmenaOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrvaSmenaOd
            // 
            this.lblPrvaSmenaOd.BackColor = System.Drawing.Color.Transparent;
            this.lblPrvaSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrvaSmenaOd.Location = new System.Drawing.Point(12, 114);
            this.lblPrvaSmenaOd.Name = "lblPrvaSmenaOd";
            this.lblPrvaSmenaOd.Size = new System.Drawing.Size(112, 15);
            this.lblPrvaSmenaOd.TabIndex = 59;
            this.lblPrvaSmenaOd.Text = "Прва смена од:";
            this.lblPrvaSmenaOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImportPath
            // 
            this.lblImportPath.Location = new System.Drawing.Point(10, 23);
            this.lblImportPath.Name = "lblImportPath";
            this.lblImportPath.Size = new System.Drawing.Size(111, 15);
            this.lblImportPath.TabIndex = 1;
            this.lblImportPath.Text = "Импорт патека:";
            this.lblImportPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtImport
            // 
            this.txtImport.Location = new System.Drawing.Point(127, 20);
            this.txtImport.Name = "txtImport";
            this.txtImport.Size = new System.Drawing.Size(315, 21);
            this.txtImport.TabIndex = 0;
            // 
            // txtPrvaSmenaOd
            // 
            this.txtPrvaSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPrvaSmenaOd.Location = new System.Drawing.Point(127, 112);
            this.txtPrvaSmenaOd.Mask = "00:00:00";
            this.txtPrvaSmenaOd.Name = "txtPrvaSmenaOd";
            this.txtPrvaSmenaOd.Size = new System.Drawing.Size(74, 21);
            this.txtPrvaSmenaOd.TabIndex = 4;
            this.txtPrvaSmenaOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblVtoraSmenaDo
            // 
            this.lblVtoraSmenaDo.BackColor = System.Drawing.Color.Transparent;
            this.lblVtoraSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVtoraSmenaDo.Location = new System.Drawing.Point(207, 140);
            this.lblVtoraSmenaDo.Name = "lblVtoraSmenaDo";
            this.lblVtoraSmenaDo.Size = new System.Drawing.Size(30, 15);
            this.lblVtoraSmenaDo.TabIndex = 64;
            this.lblVtoraSmenaDo.Text = "до:";
            this.lblVtoraSmenaDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTretaSmenaDo
            // 
            this.txtTretaSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTretaSmenaDo.Location = new System.Drawing.Point(240, 160);
            this.txtTretaSmenaDo.Mask = "00:00:00";
            this.txtTretaSmenaDo.Name = "txtTretaSmenaDo";
            this.txtTretaSmenaDo.Size = new System.Drawing.Size(74, 21);
            this.txtTretaSmenaDo.TabIndex = 9;
            this.txtTretaSmenaDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTretaSmenaOd
            // 
            this.txtTretaSmenaOd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTretaSmenaOd.Location = new System.Drawing.Point(127, 160);
            this.txtTretaSmenaOd.Mask = "00:00:00";
            this.txtTretaSmenaOd.Name = "txtTretaSmenaOd";
            this.txtTretaSmenaOd.Size = new System.Drawing.Size(74, 21);
            this.txtTretaSmenaOd.TabIndex = 8;
            this.txtTretaSmenaOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTretaSmenaDo
            // 
            this.lblTretaSmenaDo.BackColor = System.Drawing.Color.Transparent;
            this.lblTretaSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTretaSmenaDo.Location = new System.Drawing.Point(207, 164);
            this.lblTretaSmenaDo.Name = "lblTretaSmenaDo";
            this.lblTretaSmenaDo.Size = new System.Drawing.Size(30, 15);
            this.lblTretaSmenaDo.TabIndex = 70;
            this.lblTretaSmenaDo.Text = "до:";
            this.lblTretaSmenaDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVtoraSmenaOD
            // 
            this.txtVtoraSmenaOD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVtoraSmenaOD.Location = new System.Drawing.Point(127, 136);
            this.txtVtoraSmenaOD.Mask = "00:00:00";
            this.txtVtoraSmenaOD.Name = "txtVtoraSmenaOD";
            this.txtVtoraSmenaOD.Size = new System.Drawing.Size(74, 21);
            this.txtVtoraSmenaOD.TabIndex = 6;
            this.txtVtoraSmenaOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVtoraSmenaDo
            // 
            this.txtVtoraSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtVtoraSmenaDo.Location = new System.Drawing.Point(240, 136);
            this.txtVtoraSmenaDo.Mask = "00:00:00";
            this.txtVtoraSmenaDo.Name = "txtVtoraSmenaDo";
            this.txtVtoraSmenaDo.Size = new System.Drawing.Size(74, 21);
            this.txtVtoraSmenaDo.TabIndex = 7;
            this.txtVtoraSmenaDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPrvaSmenaDo
            // 
            this.lblPrvaSmenaDo.BackColor = System.Drawing.Color.Transparent;
            this.lblPrvaSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrvaSmenaDo.Location = new System.Drawing.Point(207, 116);
            this.lblPrvaSmenaDo.Name = "lblPrvaSmenaDo";
            this.lblPrvaSmenaDo.Size = new System.Drawing.Size(30, 15);
            this.lblPrvaSmenaDo.TabIndex = 60;
            this.lblPrvaSmenaDo.Text = "до:";
            this.lblPrvaSmenaDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrvaSmenaDo
            // 
            this.txtPrvaSmenaDo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPrvaSmenaDo.Location = new System.Drawing.Point(240, 112);
            this.txtPrvaSmenaDo.Mask = "00:00:00";
            this.txtPrvaSmenaDo.Name = "txtPrvaSmenaDo";
            this.txtPrvaSmenaDo.Size = new System.Drawing.Size(74, 21);
            this.txtPrvaSmenaDo.TabIndex = 5;
            this.txtPrvaSmenaDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAdmiSmenaFix
            // 
            this.lblAdmiSmenaFix.BackColor = System.Drawing.Color.Transparent;
            this.lblAdmiSmenaFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdmiSmenaFix.Location = new System.Drawing.Point(-4, 232);
            this.lblAdmiSmenaFix.Name = "lblAdmiSmenaFix";
            this.lblAdmiSmenaFix.Size = new System.Drawing.Size(169, 15);
            this.lblAdmiSmenaFix.TabIndex = 80;
            this.lblAdmiSmenaFix.Text = "Администрација смена од:";
            this.lblAdmiSmenaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAdmDeptFix
            // 
            this.lblAdmDeptFix.BackColor = System.Drawing.Color.Transparent;
            this.lblAdmDeptFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAdmDeptFix.Location = new System.Drawing.Point(12, 186);
            this.lblAdmDeptFix.Name = "lblAdmDeptFix";
            this.lblAdmDeptFix.Size = new System.Drawing.Size(153, 15);
            this.lblAdmDeptFix.TabIndex = 76;
            this.lblAdmDeptFix.Text = "Администрација оддел:";
            this.lblAdmDeptFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDozvolenVlezIzlezFix
            // 
            this.lblDozvolenVlezIzlezFix.BackColor = System.Drawing.Color.Transparent;
            this.lblDozvolenVlezIzlezFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDozvolenVlezIzlezFix.Location = new System.Drawing.Point(9, 92);
            this.lblDozvolenVlezIzlezFix.Name = "lblDozvolenVlezIzlezFix";
            this.lblDozvolenVlezIzlezFix.Size = new System.Drawing.Size(156, 15);
            this.lblDozvolenVlezIzlezFix.TabIndex = 73;
            this.lblDozvolenVlezIzlezFix.Text = "Време за влез / излез:";
            this.lblDozvolenVlezIzlezFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatusFix
            // 
            this.lblStatusFix.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatusFix.Location = new System.Drawing.Point(12, 69);
            this.lblStatusFix.Name = "lblStatusFix";
            this.lblStatusFix.Size = new System.Drawing.Size(153, 15);
            this.lblStatusFix.TabIndex = 56;
            this.lblStatusFix.Text = "Статус часови:";
            this.lblStatusFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDozvolenVlezIzlezOpisFix
            // 
            this.lblDozvolenVlezIzlezOpisFix.BackColor = System.Drawing.Color.Transparent;
            this.lblDozvolenVlezIzlezOpisFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDozvolenVlezIzlezOpisFix.Location = new System.Drawing.Point(188, 91);
            this.lblDozvolenVlezIzlezOpisFix.Name = "lblDozvolenVlezIzlezOpisFix";
            this.lblDozvolenVlezIzlezOpisFix.Size = new System.Drawing.Size(330, 15);
            this.lblDozvolenVlezIzlezOpisFix.TabIndex = 74;
            this.lblDozvolenVlezIzlezOpisFix.Text = "(минути дозволено време за влез/излез во/од смена)";
            this.lblDozvolenVlezIzlezOpisFix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusCasoviOpisFix
            // 
            this.lblStatusCasoviOpisFix.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusCasoviOpisFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatusCasoviOpisFix.Location = new System.Drawing.Point(189, 68);
            this.lblStatusCasoviOpisFix.Name = "lblStatusCasoviOpisFix";
            this.lblStatusCasoviOpisFix.Size = new System.Drawing.Size(320, 15);
            this.lblStatusCasoviOpisFix.TabIndex = 71;
            this.lblStatusCasoviOpisFix.Text = "(доколку нема откуцано влез или излез)";
            this.lblStatusCasoviOpisFix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbladminDozVremeOpisFix
            // 
            this.lbladminDozVremeOpisFix.BackColor = System.Drawing.Color.Transparent;
            this.lbladminDozVremeOpisFix.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbladminDozVremeOpisFix.Location = new System.Drawing.Point(191, 209);
            this.lbladminDozVremeOpisFix.Name = "lbladminDozVremeOpisFix";
            this.lbladminDozVremeOpisFix.Size = new System.Drawing.Size(330, 15);
            this.lbladminDozVremeOpisFix.TabIndex = 84;
            this.lbladminDozVremeOpisFix.Text = "(минути дозволено време за админ. в/и во/од смена)";
            this.lbladminDozVremeOpisFix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(376, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сними";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(449, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 286);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBoxConfig);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 320);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 320);
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигурација";
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxConfig.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
