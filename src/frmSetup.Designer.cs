namespace SelreTor
{
    partial class frmSetup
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
            this.lblDefaultView = new System.Windows.Forms.Label();
            this.cmbDefaultView = new System.Windows.Forms.ComboBox();
            this.lblAutoRefresh = new System.Windows.Forms.Label();
            this.cmbAutoRefresh = new System.Windows.Forms.ComboBox();
            this.lblTechZones = new System.Windows.Forms.Label();
            this.clbTechZones = new System.Windows.Forms.CheckedListBox();
            this.lblSubjectTemplate = new System.Windows.Forms.Label();
            this.txtSubjectTemplate = new System.Windows.Forms.TextBox();
            this.lblLocationTemplate = new System.Windows.Forms.Label();
            this.txtLocationTemplate = new System.Windows.Forms.TextBox();
            this.lblDescriptionTemplate = new System.Windows.Forms.Label();
            this.txtDescriptionTemplate = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDefaultView
            // 
            this.lblDefaultView.Location = new System.Drawing.Point(12, 15);
            this.lblDefaultView.Name = "lblDefaultView";
            this.lblDefaultView.Size = new System.Drawing.Size(120, 20);
            this.lblDefaultView.Text = "Default view";
            // 
            // cmbDefaultView
            // 
            this.cmbDefaultView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultView.Location = new System.Drawing.Point(140, 12);
            this.cmbDefaultView.Name = "cmbDefaultView";
            this.cmbDefaultView.Size = new System.Drawing.Size(200, 21);
            this.cmbDefaultView.TabIndex = 0;
            // 
            // lblAutoRefresh
            // 
            this.lblAutoRefresh.Location = new System.Drawing.Point(12, 45);
            this.lblAutoRefresh.Name = "lblAutoRefresh";
            this.lblAutoRefresh.Size = new System.Drawing.Size(120, 20);
            this.lblAutoRefresh.Text = "Auto refresh";
            // 
            // cmbAutoRefresh
            // 
            this.cmbAutoRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoRefresh.Location = new System.Drawing.Point(140, 42);
            this.cmbAutoRefresh.Name = "cmbAutoRefresh";
            this.cmbAutoRefresh.Size = new System.Drawing.Size(200, 21);
            this.cmbAutoRefresh.TabIndex = 1;
            // 
            // lblTechZones
            // 
            this.lblTechZones.Location = new System.Drawing.Point(12, 75);
            this.lblTechZones.Name = "lblTechZones";
            this.lblTechZones.Size = new System.Drawing.Size(120, 20);
            this.lblTechZones.Text = "Technician zones";
            // 
            // clbTechZones
            // 
            this.clbTechZones.CheckOnClick = true;
            this.clbTechZones.Location = new System.Drawing.Point(140, 72);
            this.clbTechZones.Name = "clbTechZones";
            this.clbTechZones.Size = new System.Drawing.Size(300, 94);
            this.clbTechZones.TabIndex = 2;
            // 
            // lblSubjectTemplate
            // 
            this.lblSubjectTemplate.Location = new System.Drawing.Point(12, 179);
            this.lblSubjectTemplate.Name = "lblSubjectTemplate";
            this.lblSubjectTemplate.Size = new System.Drawing.Size(120, 20);
            this.lblSubjectTemplate.Text = "Subject template";
            // 
            // txtSubjectTemplate
            // 
            this.txtSubjectTemplate.Location = new System.Drawing.Point(140, 176);
            this.txtSubjectTemplate.Name = "txtSubjectTemplate";
            this.txtSubjectTemplate.Size = new System.Drawing.Size(300, 20);
            this.txtSubjectTemplate.TabIndex = 3;
            // 
            // lblLocationTemplate
            // 
            this.lblLocationTemplate.Location = new System.Drawing.Point(12, 209);
            this.lblLocationTemplate.Name = "lblLocationTemplate";
            this.lblLocationTemplate.Size = new System.Drawing.Size(120, 20);
            this.lblLocationTemplate.Text = "Location template";
            // 
            // txtLocationTemplate
            // 
            this.txtLocationTemplate.Location = new System.Drawing.Point(140, 206);
            this.txtLocationTemplate.Name = "txtLocationTemplate";
            this.txtLocationTemplate.Size = new System.Drawing.Size(300, 20);
            this.txtLocationTemplate.TabIndex = 4;
            // 
            // lblDescriptionTemplate
            // 
            this.lblDescriptionTemplate.Location = new System.Drawing.Point(12, 239);
            this.lblDescriptionTemplate.Name = "lblDescriptionTemplate";
            this.lblDescriptionTemplate.Size = new System.Drawing.Size(120, 20);
            this.lblDescriptionTemplate.Text = "Description template";
            // 
            // txtDescriptionTemplate
            // 
            this.txtDescriptionTemplate.Location = new System.Drawing.Point(140, 236);
            this.txtDescriptionTemplate.Name = "txtDescriptionTemplate";
            this.txtDescriptionTemplate.Size = new System.Drawing.Size(300, 20);
            this.txtDescriptionTemplate.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(284, 272);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(365, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetup
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 309);
            this.Controls.Add(this.lblDefaultView);
            this.Controls.Add(this.cmbDefaultView);
            this.Controls.Add(this.lblAutoRefresh);
            this.Controls.Add(this.cmbAutoRefresh);
            this.Controls.Add(this.lblTechZones);
            this.Controls.Add(this.clbTechZones);
            this.Controls.Add(this.lblSubjectTemplate);
            this.Controls.Add(this.txtSubjectTemplate);
            this.Controls.Add(this.lblLocationTemplate);
            this.Controls.Add(this.txtLocationTemplate);
            this.Controls.Add(this.lblDescriptionTemplate);
            this.Controls.Add(this.txtDescriptionTemplate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Miracle Service Scheduler - Setup";
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDefaultView;
        private System.Windows.Forms.ComboBox cmbDefaultView;
        private System.Windows.Forms.Label lblAutoRefresh;
        private System.Windows.Forms.ComboBox cmbAutoRefresh;
        private System.Windows.Forms.Label lblTechZones;
        private System.Windows.Forms.CheckedListBox clbTechZones;
        private System.Windows.Forms.Label lblSubjectTemplate;
        private System.Windows.Forms.TextBox txtSubjectTemplate;
        private System.Windows.Forms.Label lblLocationTemplate;
        private System.Windows.Forms.TextBox txtLocationTemplate;
        private System.Windows.Forms.Label lblDescriptionTemplate;
        private System.Windows.Forms.TextBox txtDescriptionTemplate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
