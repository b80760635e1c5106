namespace RecordStation.Panels
{
    partial class ExamTypePanel
    {
        private void InitializeComponent()
        {
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ttcExamType = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileGroupComming = new DevExpress.XtraEditors.TileGroup();
            this.tileItemGia9 = new DevExpress.XtraEditors.TileItem();
            this.tileItemTrainingTest9 = new DevExpress.XtraEditors.TileItem();
            this.tileItemGia11 = new DevExpress.XtraEditors.TileItem();
            this.tileItemTrainingTest11 = new DevExpress.XtraEditors.TileItem();
            this.tileItemFinalInterview = new DevExpress.XtraEditors.TileItem();
            this.navigationFrame1.SuspendLayout();
            this.navigationPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationFrame1
            // 
            this.navigationFrame1.Controls.Add(this.navigationPage1);
            this.navigationFrame1.Controls.Add(this.navigationPage2);
            this.navigationFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.SelectedPage = this.navigationPage1;
            // 
            // navigationPage1
            // 
            this.navigationPage1.Controls.Add(this.ttcExamType);
            this.navigationPage1.Controls.Add(this.labelControl1);
            this.navigationPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPage1.Name = "navigationPage1";
            // 
            // navigationPage2
            // 
            this.navigationPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPage2.Name = "navigationPage2";
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Name = "labelControl1";
            // 
            // ttcExamType
            // 
            this.ttcExamType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ttcExamType.Groups.Add(this.tileGroup1);
            this.ttcExamType.Groups.Add(this.tileGroupComming);
            this.ttcExamType.Name = "ttcExamType";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileItemGia9);
            this.tileGroup1.Items.Add(this.tileItemTrainingTest9);
            this.tileGroup1.Items.Add(this.tileItemGia11);
            this.tileGroup1.Items.Add(this.tileItemTrainingTest11);
            this.tileGroup1.Items.Add(this.tileItemFinalInterview);
            this.tileGroup1.Name = "tileGroup1";
            // 
            // tileGroupComming
            // 
            this.tileGroupComming.Name = "tileGroupComming";
            // 
            // tileItemGia9
            // 
            this.tileItemGia9.Name = "tileItemGia9";
            this.tileItemGia9.Size = new System.Drawing.Size(160, 90);
            this.tileItemGia9.Text = "GIA-9";
            this.tileItemGia9.ItemClick += new System.EventHandler(this.tileItemGia9_ItemClick);
            // 
            // tileItemTrainingTest9
            // 
            this.tileItemTrainingTest9.Name = "tileItemTrainingTest9";
            this.tileItemTrainingTest9.Size = new System.Drawing.Size(160, 90);
            this.tileItemTrainingTest9.Text = "Training test 9";
            this.tileItemTrainingTest9.ItemClick += new System.EventHandler(this.tileItemTrainingTest9_ItemClick);
            // 
            // tileItemGia11
            // 
            this.tileItemGia11.Name = "tileItemGia11";
            this.tileItemGia11.Size = new System.Drawing.Size(160, 90);
            this.tileItemGia11.Text = "GIA-11";
            this.tileItemGia11.ItemClick += new System.EventHandler(this.tileItemGia11_ItemClick);
            // 
            // tileItemTrainingTest11
            // 
            this.tileItemTrainingTest11.Name = "tileItemTrainingTest11";
            this.tileItemTrainingTest11.Size = new System.Drawing.Size(160, 90);
            this.tileItemTrainingTest11.Text = "Training test 11";
            this.tileItemTrainingTest11.ItemClick += new System.EventHandler(this.tileItemTrainingTest11_ItemClick);
            // 
            // tileItemFinalInterview
            // 
            this.tileItemFinalInterview.Name = "tileItemFinalInterview";
            this.tileItemFinalInterview.Size = new System.Drawing.Size(160, 90);
            this.tileItemFinalInterview.Text = "Final interview";
            this.tileItemFinalInterview.ItemClick += new System.EventHandler(this.tileItemFinalInterview_ItemClick);
            // 
            // ExamTypePanel
            // 
            this.Controls.Add(this.navigationFrame1);
            this.Name = "ExamTypePanel";
            this.Size = new System.Drawing.Size(1024, 768);
            this.navigationPage1.ResumeLayout(false);
            this.navigationFrame1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
