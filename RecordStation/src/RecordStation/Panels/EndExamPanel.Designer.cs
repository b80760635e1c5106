namespace RecordStation.Panels
{
    partial class EndExamPanel
    {
        private void InitializeComponent()
        {
            this.tileBar1 = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileBarGroup1 = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.btn_examend = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.btn_examnew = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.SuspendLayout();
            // 
            // tileBar1
            // 
            this.tileBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileBar1.Groups.Add(this.tileBarGroup1);
            this.tileBar1.Name = "tileBar1";
            // 
            // tileBarGroup1
            // 
            this.tileBarGroup1.Items.Add(this.btn_examend);
            this.tileBarGroup1.Items.Add(this.btn_examnew);
            this.tileBarGroup1.Name = "tileBarGroup1";
            // 
            // btn_examend
            // 
            this.btn_examend.Name = "btn_examend";
            this.btn_examend.Size = new System.Drawing.Size(160, 90);
            this.btn_examend.Text = "Exit exam";
            this.btn_examend.ItemClick += new System.EventHandler(this.btn_examend_ItemClick);
            // 
            // btn_examnew
            // 
            this.btn_examnew.Name = "btn_examnew";
            this.btn_examnew.Size = new System.Drawing.Size(160, 90);
            this.btn_examnew.Text = "New participant";
            this.btn_examnew.ItemClick += new System.EventHandler(this.btn_examnew_ItemClick);
            // 
            // EndExamPanel
            // 
            this.Controls.Add(this.tileBar1);
            this.Name = "EndExamPanel";
            this.Size = new System.Drawing.Size(800, 200);
            this.ResumeLayout(false);
        }
    }
}
