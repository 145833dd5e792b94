namespace Evdavex.Client.Office.Outlook.Controls
{
    partial class DataroomStorePane
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browseControl = new Evdavex.Client.Office.Outlook.Controls.AddLink.BrowseControl();
            this.SuspendLayout();
            // 
            // browseControl
            // 
            this.browseControl.BrowserInitiated = true;
            this.browseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseControl.Location = new System.Drawing.Point(0, 0);
            this.browseControl.Name = "browseControl";
            this.browseControl.Size = new System.Drawing.Size(342, 475);
            this.browseControl.TabIndex = 0;
            this.browseControl.Load += new System.EventHandler(this.browseControl_Load);
            // 
            // DataroomStorePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.browseControl);
            this.Name = "DataroomStorePane";
            this.Size = new System.Drawing.Size(342, 475);
            this.ResumeLayout(false);
        }       

        public Evdavex.Client.Office.Outlook.Controls.AddLink.BrowseControl browseControl;
    }
}
