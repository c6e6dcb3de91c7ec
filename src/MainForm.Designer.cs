namespace OSSEventManager {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonRefreshSite = new System.Windows.Forms.Button();
            this.buttonRefreshFull = new System.Windows.Forms.Button();
            this.buttonRefreshInc = new System.Windows.Forms.Button();
            this.groupBoxSiteList = new System.Windows.Forms.GroupBox();
            this.ossExplorer1 = new OSSExplorer();
            this.groupBoxGac = new System.Windows.Forms.GroupBox();
            this.buttonChange = new System.Windows.Forms.Button();
            this.gacView1 = new GacView();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.groupBoxAddAsm = new System.Windows.Forms.GroupBox();
            this.addAsmForm1 = new AddAsmForm();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.groupBoxSiteList.SuspendLayout();
            this.groupBoxGac.SuspendLayout();
            this.groupBoxAddAsm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonRefreshSite
            // 
            this.buttonRefreshSite.Location = new System.Drawing.Point(130, 420);
            this.buttonRefreshSite.Name = "buttonRefreshSite";
            this.buttonRefreshSite.Size = new System.Drawing.Size(75, 21);
            this.buttonRefreshSite.TabIndex = 0;
            this.buttonRefreshSite.Text = "Refresh";
            this.buttonRefreshSite.UseVisualStyleBackColor = true;
            this.buttonRefreshSite.Click += new System.EventHandler(this.buttonRefreshSite_Click);
            // 
            // buttonRefreshFull
            // 
            this.buttonRefreshFull.Location = new System.Drawing.Point(125, 254);
            this.buttonRefreshFull.Name = "buttonRefreshFull";
            this.buttonRefreshFull.Size = new System.Drawing.Size(86, 21);
            this.buttonRefreshFull.TabIndex = 2;
            this.buttonRefreshFull.Text = "Full Refresh";
            this.buttonRefreshFull.UseVisualStyleBackColor = true;
            this.buttonRefreshFull.Click += new System.EventHandler(this.buttonRefreshFull_Click);
            // 
            // buttonRefreshInc
            // 
            this.buttonRefreshInc.Location = new System.Drawing.Point(245, 254);
            this.buttonRefreshInc.Name = "buttonRefreshInc";
            this.buttonRefreshInc.Size = new System.Drawing.Size(86, 21);
            this.buttonRefreshInc.TabIndex = 3;
            this.buttonRefreshInc.Text = "Inc Refresh";
            this.buttonRefreshInc.UseVisualStyleBackColor = true;
            this.buttonRefreshInc.Click += new System.EventHandler(this.buttonRefreshInc_Click);
            // 
            // groupBoxSiteList
            // 
            this.groupBoxSiteList.Controls.Add(this.ossExplorer1);
            this.groupBoxSiteList.Controls.Add(this.buttonRefreshSite);
            this.groupBoxSiteList.Location = new System.Drawing.Point(12, 11);
            this.groupBoxSiteList.Name = "groupBoxSiteList";
            this.groupBoxSiteList.Size = new System.Drawing.Size(338, 450);
            this.groupBoxSiteList.TabIndex = 0;
            this.groupBoxSiteList.TabStop = false;
            this.groupBoxSiteList.Text = "Site List";
            // 
            // ossExplorer1
            // 
            this.ossExplorer1.Location = new System.Drawing.Point(6, 18);
            this.ossExplorer1.Name = "ossExplorer1";
            this.ossExplorer1.Size = new System.Drawing.Size(323, 396);
            this.ossExplorer1.TabIndex = 1;
            this.ossExplorer1.ListSelected += new System.EventHandler<OSSExpEventArgs>(this.ossExplorer1_ListSelected);
            // 
            // groupBoxGac
            // 
            this.groupBoxGac.Controls.Add(this.buttonChange);
            this.groupBoxGac.Controls.Add(this.gacView1);
            this.groupBoxGac.Controls.Add(this.buttonRefreshInc);
            this.groupBoxGac.Controls.Add(this.buttonRefreshFull);
            this.groupBoxGac.Location = new System.Drawing.Point(359, 221);
            this.groupBoxGac.Name = "groupBoxGac";
            this.groupBoxGac.Size = new System.Drawing.Size(337, 281);
            this.groupBoxGac.TabIndex = 4;
            this.groupBoxGac.TabStop = false;
            this.groupBoxGac.Text = "Assembly in GAC";
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(6, 254);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(86, 21);
            this.buttonChange.TabIndex = 5;
            this.buttonChange.Text = "Change Order";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // gacView1
            // 
            this.gacView1.Location = new System.Drawing.Point(6, 18);
            this.gacView1.Name = "gacView1";
            this.gacView1.OrderBy = GacViewOrder.ByClass;
            this.gacView1.Size = new System.Drawing.Size(325, 231);
            this.gacView1.TabIndex = 1;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(429, 507);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(211, 21);
            this.buttonUpdate.TabIndex = 5;
            this.buttonUpdate.Text = "Update List Events";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // groupBoxAddAsm
            // 
            this.groupBoxAddAsm.Controls.Add(this.addAsmForm1);
            this.groupBoxAddAsm.Location = new System.Drawing.Point(359, 11);
            this.groupBoxAddAsm.Name = "groupBoxAddAsm";
            this.groupBoxAddAsm.Size = new System.Drawing.Size(337, 204);
            this.groupBoxAddAsm.TabIndex = 6;
            this.groupBoxAddAsm.TabStop = false;
            this.groupBoxAddAsm.Text = "Add New Assembly";
            // 
            // addAsmForm1
            // 
            this.addAsmForm1.GacViewControl = this.gacView1;
            this.addAsmForm1.Location = new System.Drawing.Point(12, 16);
            this.addAsmForm1.Name = "addAsmForm1";
            this.addAsmForm1.Size = new System.Drawing.Size(312, 181);
            this.addAsmForm1.TabIndex = 0;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(69, 467);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(225, 57);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 7;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 539);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.groupBoxAddAsm);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.groupBoxGac);
            this.Controls.Add(this.groupBoxSiteList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "MOSS Event Handler Manager - ZenvoRix";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBoxSiteList.ResumeLayout(false);
            this.groupBoxGac.ResumeLayout(false);
            this.groupBoxAddAsm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OSSExplorer ossExplorer1;
        private GacView gacView1;
        private System.Windows.Forms.Button buttonRefreshSite;
        private System.Windows.Forms.Button buttonRefreshFull;
        private System.Windows.Forms.Button buttonRefreshInc;
        private System.Windows.Forms.GroupBox groupBoxSiteList;
        private System.Windows.Forms.GroupBox groupBoxGac;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.GroupBox groupBoxAddAsm;
        private AddAsmForm addAsmForm1;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
    }
}
