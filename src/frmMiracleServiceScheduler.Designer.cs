namespace SelreTor
{
    partial class frmMiracleServiceScheduler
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
            this.components = new System.ComponentModel.Container();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.timerAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.panelUnscheduled = new System.Windows.Forms.Panel();
            this.dgvUnscheduledTasks = new System.Windows.Forms.DataGridView();
            this.lblUnscheduledTaskNotice = new System.Windows.Forms.Label();
            this.btnAddToSchedule = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelUnscheduled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnscheduledTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // schedulerStorage1
            // 
            this.schedulerStorage1.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage1_AppointmentsChanged);
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.Storage = this.schedulerStorage1;
            this.schedulerControl1.TabIndex = 0;
            this.schedulerControl1.QueryWorkTime += new DevExpress.XtraScheduler.QueryWorkTimeEventHandler(this.schedulerControl1_QueryWorkTime);
            this.schedulerControl1.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.schedulerControl1_InitAppointmentDisplayText);
            // 
            // timerAutoRefresh
            // 
            this.timerAutoRefresh.Tick += new System.EventHandler(this.timerAutoRefresh_Tick);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnSetup);
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1184, 36);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 25);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(102, 6);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(90, 25);
            this.btnSetup.TabIndex = 2;
            this.btnSetup.Text = "Setup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // panelUnscheduled
            // 
            this.panelUnscheduled.Controls.Add(this.dgvUnscheduledTasks);
            this.panelUnscheduled.Controls.Add(this.lblUnscheduledTaskNotice);
            this.panelUnscheduled.Controls.Add(this.btnAddToSchedule);
            this.panelUnscheduled.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelUnscheduled.Name = "panelUnscheduled";
            this.panelUnscheduled.Size = new System.Drawing.Size(440, 700);
            // 
            // dgvUnscheduledTasks
            // 
            this.dgvUnscheduledTasks.AllowUserToAddRows = false;
            this.dgvUnscheduledTasks.AllowUserToDeleteRows = false;
            this.dgvUnscheduledTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnscheduledTasks.Name = "dgvUnscheduledTasks";
            this.dgvUnscheduledTasks.TabIndex = 3;
            // 
            // lblUnscheduledTaskNotice
            // 
            this.lblUnscheduledTaskNotice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnscheduledTaskNotice.Name = "lblUnscheduledTaskNotice";
            this.lblUnscheduledTaskNotice.Size = new System.Drawing.Size(440, 48);
            // 
            // btnAddToSchedule
            // 
            this.btnAddToSchedule.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAddToSchedule.Name = "btnAddToSchedule";
            this.btnAddToSchedule.Size = new System.Drawing.Size(440, 30);
            this.btnAddToSchedule.TabIndex = 4;
            this.btnAddToSchedule.Text = "Add to Schedule";
            this.btnAddToSchedule.Click += new System.EventHandler(this.btnAddToSchedule_Click);
            // 
            // frmMiracleServiceScheduler
            // 
            this.ClientSize = new System.Drawing.Size(1184, 736);
            this.Controls.Add(this.schedulerControl1);
            this.Controls.Add(this.panelUnscheduled);
            this.Controls.Add(this.panelTop);
            this.Name = "frmMiracleServiceScheduler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Miracle Service Scheduler";
            this.Load += new System.EventHandler(this.frmMiracleServiceScheduler_Load);
            this.panelTop.ResumeLayout(false);
            this.panelUnscheduled.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnscheduledTasks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private System.Windows.Forms.Timer timerAutoRefresh;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Panel panelUnscheduled;
        private System.Windows.Forms.DataGridView dgvUnscheduledTasks;
        private System.Windows.Forms.Label lblUnscheduledTaskNotice;
        private System.Windows.Forms.Button btnAddToSchedule;
    }
}
