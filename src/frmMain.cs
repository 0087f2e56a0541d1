using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FixIntelHex
{
    [DesignerGenerated()]

    public class frmMain : System.Windows.Forms.Form
    {

        [DebuggerNonUserCode()]
        public frmMain()
        {
            Load += new EventHandler(frmMain_Load);
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private GroupBox _grpIndividualLine;


        internal virtual GroupBox grpIndividualLine
        {
            [DebuggerNonUserCode()]
            get { return _grpIndividualLine; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _grpIndividualLine = value; }
        }

        private GroupBox _grpIntelHexFile;

        internal virtual GroupBox grpIntelHexFile
        {
            [DebuggerNonUserCode()]
            get { return _grpIntelHexFile; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _grpIntelHexFile = value; }
        }

        private TextBox _txtLine;


        internal virtual TextBox txtLine
        {
            [DebuggerNonUserCode()]
            get { return _txtLine; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler obj = new EventHandler(txtLine_TextChanged);
                if (_txtLine != null)
                    _txtLine.TextChanged -= obj;
                _txtLine = value;
                if (_txtLine != null)
                    _txtLine.TextChanged += obj;
            }
        }

        private Label _lblChecksumValue;


        internal virtual Label lblChecksumValue
        {
            [DebuggerNonUserCode()]
            get { return _lblChecksumValue; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _lblChecksumValue = value; }
        }

        private Label _lblChecksum;


        internal virtual Label lblChecksum
        {
            [DebuggerNonUserCode()]
            get { return _lblChecksum; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _lblChecksum = value; }
        }

        private Label _lblLine;


        internal virtual Label lblLine
        {
            [DebuggerNonUserCode()]
            get { return _lblLine; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _lblLine = value; }
        }

        private Button _btnValidate;


        internal virtual Button btnValidate
        {
            [DebuggerNonUserCode()]
            get { return _btnValidate; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler obj = new EventHandler(btnValidate_Click);
                if (_btnValidate != null)
                    _btnValidate.Click -= obj;
                _btnValidate = value;
                if (_btnValidate != null)
                    _btnValidate.Click += obj;
            }
        }

        private Button _btnFix;

        internal virtual Button btnFix
        {
            [DebuggerNonUserCode()]
            get { return _btnFix; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler obj = new EventHandler(btnFix_Click);
                if (_btnFix != null)
                    _btnFix.Click -= obj;
                _btnFix = value;
                if (_btnFix != null)
                    _btnFix.Click += obj;
            }
        }

        private Button _btnBrowse;

        internal virtual Button btnBrowse
        {
            [DebuggerNonUserCode()]
            get { return _btnBrowse; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler obj = new EventHandler(btnBrowse_Click);
                if (_btnBrowse != null)
                    _btnBrowse.Click -= obj;
                _btnBrowse = value;
                if (_btnBrowse != null)
                    _btnBrowse.Click += obj;
            }
        }

        private TextBox _txtFile;


        internal virtual TextBox txtFile
        {
            [DebuggerNonUserCode()]
            get { return _txtFile; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler obj = new EventHandler(txtFile_TextChanged);
                if (_txtFile != null)
                    _txtFile.TextChanged -= obj;
                _txtFile = value;
                if (_txtFile != null)
                    _txtFile.TextChanged += obj;
            }
        }

        private Label _lblFile;


        internal virtual Label lblFile
        {
            [DebuggerNonUserCode()]
            get { return _lblFile; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set { _lblFile = value; }
        }

        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.grpIndividualLine = new System.Windows.Forms.GroupBox();
            this.txtLine = new System.Windows.Forms.TextBox();
            this.lblChecksumValue = new System.Windows.Forms.Label();
            this.lblChecksum = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.grpIntelHexFile = new System.Windows.Forms.GroupBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnFix = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.grpIndividualLine.SuspendLayout();
            this.grpIntelHexFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIndividualLine
            // 
            this.grpIndividualLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIndividualLine.Controls.Add(this.txtLine);
            this.grpIndividualLine.Controls.Add(this.lblChecksumValue);
            this.grpIndividualLine.Controls.Add(this.lblChecksum);
            this.grpIndividualLine.Controls.Add(this.lblLine);
            this.grpIndividualLine.Location = new System.Drawing.Point(12, 12);
            this.grpIndividualLine.Name = "grpIndividualLine";
            this.grpIndividualLine.Size = new System.Drawing.Size(540, 75);
            this.grpIndividualLine.TabIndex = 0;
            this.grpIndividualLine.TabStop = false;
            this.grpIndividualLine.Text = "Individual Line";
            // 
            // txtLine
            // 
            this.txtLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLine.Location = new System.Drawing.Point(96, 20);
            this.txtLine.Name = "txtLine";
            this.txtLine.Size = new System.Drawing.Size(392, 21);
            this.txtLine.TabIndex = 3;
            // 
            // lblChecksumValue
            // 
            this.lblChecksumValue.AutoSize = true;
            this.lblChecksumValue.Location = new System.Drawing.Point(93, 50);
            this.lblChecksumValue.Name = "lblChecksumValue";
            this.lblChecksumValue.Size = new System.Drawing.Size(21, 13);
            this.lblChecksumValue.TabIndex = 2;
            this.lblChecksumValue.Text = "NA";
            // 
            // lblChecksum
            // 
            this.lblChecksum.AutoSize = true;
            this.lblChecksum.Location = new System.Drawing.Point(31, 50);
            this.lblChecksum.Name = "lblChecksum";
            this.lblChecksum.Size = new System.Drawing.Size(59, 13);
            this.lblChecksum.TabIndex = 1;
            this.lblChecksum.Text = "Checksum:";
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Location = new System.Drawing.Point(13, 23);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(77, 13);
            this.lblLine.TabIndex = 0;
            this.lblLine.Text = "Intel Hex Line:";
            // 
            // grpIntelHexFile
            // 
            this.grpIntelHexFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIntelHexFile.Controls.Add(this.btnValidate);
            this.grpIntelHexFile.Controls.Add(this.btnFix);
            this.grpIntelHexFile.Controls.Add(this.btnBrowse);
            this.grpIntelHexFile.Controls.Add(this.txtFile);
            this.grpIntelHexFile.Controls.Add(this.lblFile);
            this.grpIntelHexFile.Location = new System.Drawing.Point(12, 93);
            this.grpIntelHexFile.Name = "grpIntelHexFile";
            this.grpIntelHexFile.Size = new System.Drawing.Size(540, 74);
            this.grpIntelHexFile.TabIndex = 1;
            this.grpIntelHexFile.TabStop = false;
            this.grpIntelHexFile.Text = "Fix Intel Hex File";
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnValidate.Location = new System.Drawing.Point(273, 47);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(91, 21);
            this.btnValidate.TabIndex = 4;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            // 
            // btnFix
            // 
            this.btnFix.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFix.Location = new System.Drawing.Point(174, 47);
            this.btnFix.Name = "btnFix";
            this.btnFix.Size = new System.Drawing.Size(91, 21);
            this.btnFix.TabIndex = 3;
            this.btnFix.Text = "Fix Checksums";
            this.btnFix.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(494, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(33, 20);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(96, 21);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(392, 21);
            this.txtFile.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(13, 23);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(74, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Intel Hex File:";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(564, 179);
            this.Controls.Add(this.grpIntelHexFile);
            this.Controls.Add(this.grpIndividualLine);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FixIntelHex";
            this.grpIndividualLine.ResumeLayout(false);
            this.grpIndividualLine.PerformLayout();
            this.grpIntelHexFile.ResumeLayout(false);
            this.grpIntelHexFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Event Handlers
        private void frmMain_Load(System.Object sender, System.EventArgs e)
        {
            this.Text = My.MyProject.Application.Info.AssemblyName + " " + My.MyProject.Application.Info.Version.ToString(3);
            txtFile.Text = string.Empty;
            btnFix.Enabled = false;
            btnValidate.Enabled = false;
            this.Activate();
        }

        private void txtLine_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblChecksumValue.Text = Startup.CalculateChecksum(txtLine.Text).ToString("X2");
            }
            catch (Exception)
            {
                lblChecksumValue.Text = "NA";
            }
        }

        private void txtFile_TextChanged(object sender, System.EventArgs e)
        {
            if (txtFile.Text.Length > 0)
            {
                btnValidate.Enabled = true;
                btnFix.Enabled = true;
            }
            else
            {
                btnValidate.Enabled = false;
                btnFix.Enabled = false;
            }
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
                this.Enabled = false;

                dlgOpenFile.AddExtension = true;
                dlgOpenFile.CheckFileExists = true;
                dlgOpenFile.CheckPathExists = true;
                dlgOpenFile.DefaultExt = "hex";
                dlgOpenFile.Filter = "Intel Hex Files (*.hex)|*.hex|All Files (*.*)|*.*";
                dlgOpenFile.Multiselect = false;
                dlgOpenFile.Title = "Select Intel Hex File to Fix";
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = dlgOpenFile.FileName;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.Enabled = true;
            }
        }

        private void btnFix_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
                this.Enabled = false;

                dlgSaveFile.AddExtension = true;
                dlgSaveFile.Filter = "Intel Hex Files (*.hex)|*.hex|All Files (*.*)|*.*";
                dlgSaveFile.Title = "Save Fixed File";
                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                {
                    Startup.FixIntelHexFile(txtFile.Text, dlgSaveFile.FileName);
                    MessageBox.Show("The file was written successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file was NOT fixed successfully. The error is below:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString(), "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        private void btnValidate_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Enabled = false;

                if (Startup.ValidateIntelHexFile(txtFile.Text))
                {
                    MessageBox.Show("The file appears to be valid!", "Validation Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("The file does NOT appear to be valid!", "Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file could not be read. The error is below:" + System.Environment.NewLine + System.Environment.NewLine + ex.ToString(), "Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Enabled = true;
            }
        }
        #endregion
    }
}
