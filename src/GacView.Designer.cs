namespace OSSEventManager {
    partial class GacView {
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
            this.asmView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // asmView
            // 
            this.asmView.CheckBoxes = true;
            this.asmView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asmView.Location = new System.Drawing.Point(0, 0);
            this.asmView.Name = "asmView";
            this.asmView.ShowNodeToolTips = true;
            this.asmView.Size = new System.Drawing.Size(325, 231);
            this.asmView.TabIndex = 0;
            this.asmView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.asmView_AfterCheck);
            // 
            // GacView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.asmView);
            this.Name = "GacView";
            this.Size = new System.Drawing.Size(325, 231);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView asmView;
    }
}
