namespace OSSEventManager {
    partial class OSSExplorer {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OSSExplorer));
            this.explorerView = new System.Windows.Forms.TreeView();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // explorerView
            // 
            this.explorerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerView.HideSelection = false;
            this.explorerView.ImageIndex = 0;
            this.explorerView.ImageList = this.iconList;
            this.explorerView.Location = new System.Drawing.Point(0, 0);
            this.explorerView.Name = "explorerView";
            this.explorerView.SelectedImageIndex = 0;
            this.explorerView.ShowNodeToolTips = true;
            this.explorerView.Size = new System.Drawing.Size(287, 291);
            this.explorerView.TabIndex = 0;
            this.explorerView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.explorerView_AfterSelect);
            this.explorerView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.explorerView_BeforeSelect);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, "DeploySelectedNoChildren.gif");
            this.iconList.Images.SetKeyName(1, "membersite.gif");
            this.iconList.Images.SetKeyName(2, "ApViewItem.gif");
            this.iconList.Images.SetKeyName(3, "DeploySelectedNoChildren_gray.gif");
            this.iconList.Images.SetKeyName(4, "membersite_gray.gif");
            this.iconList.Images.SetKeyName(5, "ApViewItem_gray.gif");
            // 
            // OSSExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerView);
            this.Name = "OSSExplorer";
            this.Size = new System.Drawing.Size(287, 291);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView explorerView;
        private System.Windows.Forms.ImageList iconList;
    }
}
