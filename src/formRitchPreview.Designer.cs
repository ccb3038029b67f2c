namespace JalteZo
{
    partial class formRitchPreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formRitchPreview));
            this.splitPreview = new System.Windows.Forms.SplitContainer();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.selDevice = new System.Windows.Forms.Button();
            this.listDevice = new System.Windows.Forms.TextBox();
            this.listTo = new System.Windows.Forms.TextBox();
            this.listLineName = new System.Windows.Forms.TextBox();
            this.listFrom = new System.Windows.Forms.TextBox();
            this.selLineName = new System.Windows.Forms.Button();
            this.selFrom = new System.Windows.Forms.Button();
            this.selTo = new System.Windows.Forms.Button();
            this.comboPrinter = new System.Windows.Forms.ComboBox();
            this.printPreview = new System.Windows.Forms.PrintPreviewControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printTop = new System.Windows.Forms.ToolStripButton();
            this.printPrev = new System.Windows.Forms.ToolStripButton();
            this.textPageNo = new System.Windows.Forms.ToolStripTextBox();
            this.printNext = new System.Windows.Forms.ToolStripButton();
            this.printLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.zoomAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.view1 = new System.Windows.Forms.ToolStripButton();
            this.view1x2 = new System.Windows.Forms.ToolStripButton();
            this.view2x1 = new System.Windows.Forms.ToolStripButton();
            this.view4 = new System.Windows.Forms.ToolStripButton();
            this.closePreview = new System.Windows.Forms.ToolStripButton();
            this.panelBase = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).BeginInit();
            this.splitPreview.Panel1.SuspendLayout();
            this.splitPreview.Panel2.SuspendLayout();
            this.splitPreview.SuspendLayout();
            this.panelPrint.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitPreview
            // 
            resources.ApplyResources(this.splitPreview, "splitPreview");
            this.splitPreview.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitPreview.Name = "splitPreview";
            // 
            // splitPreview.Panel1
            // 
            this.splitPreview.Panel1.Controls.Add(this.panelPrint);
            // 
            // splitPreview.Panel2
            // 
            this.splitPreview.Panel2.Controls.Add(this.printPreview);
            // 
            // panelPrint
            // 
            this.panelPrint.Controls.Add(this.selDevice);
            this.panelPrint.Controls.Add(this.listDevice);
            this.panelPrint.Controls.Add(this.listTo);
            this.panelPrint.Controls.Add(this.listLineName);
            this.panelPrint.Controls.Add(this.listFrom);
            this.panelPrint.Controls.Add(this.selLineName);
            this.panelPrint.Controls.Add(this.selFrom);
            this.panelPrint.Controls.Add(this.selTo);
            this.panelPrint.Controls.Add(this.comboPrinter);
            resources.ApplyResources(this.panelPrint, "panelPrint");
            this.panelPrint.Name = "panelPrint";
            // 
            // selDevice
            // 
            resources.ApplyResources(this.selDevice, "selDevice");
            this.selDevice.Name = "selDevice";
            this.selDevice.UseVisualStyleBackColor = true;
            this.selDevice.Click += new System.EventHandler(this.selDevice_Click);
            // 
            // listDevice
            // 
            resources.ApplyResources(this.listDevice, "listDevice");
            this.listDevice.Name = "listDevice";
            this.listDevice.ReadOnly = true;
            // 
            // listTo
            // 
            resources.ApplyResources(this.listTo, "listTo");
            this.listTo.Name = "listTo";
            this.listTo.ReadOnly = true;
            // 
            // listLineName
            // 
            resources.ApplyResources(this.listLineName, "listLineName");
            this.listLineName.Name = "listLineName";
            this.listLineName.ReadOnly = true;
            // 
            // listFrom
            // 
            resources.ApplyResources(this.listFrom, "listFrom");
            this.listFrom.Name = "listFrom";
            this.listFrom.ReadOnly = true;
            // 
            // selLineName
            // 
            resources.ApplyResources(this.selLineName, "selLineName");
            this.selLineName.Name = "selLineName";
            this.selLineName.UseVisualStyleBackColor = true;
            this.selLineName.Click += new System.EventHandler(this.selLineName_Click);
            // 
            // selFrom
            // 
            resources.ApplyResources(this.selFrom, "selFrom");
            this.selFrom.Name = "selFrom";
            this.selFrom.UseVisualStyleBackColor = true;
            this.selFrom.Click += new System.EventHandler(this.selFrom_Click);
            // 
            // selTo
            // 
            resources.ApplyResources(this.selTo, "selTo");
            this.selTo.Name = "selTo";
            this.selTo.UseVisualStyleBackColor = true;
            this.selTo.Click += new System.EventHandler(this.selTo_Click);
            // 
            // comboPrinter
            // 
            this.comboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrinter.FormattingEnabled = true;
            resources.ApplyResources(this.comboPrinter, "comboPrinter");
            this.comboPrinter.Name = "comboPrinter";
            // 
            // printPreview
            // 
            this.printPreview.AutoZoom = false;
            resources.ApplyResources(this.printPreview, "printPreview");
            this.printPreview.Name = "printPreview";
            this.printPreview.TabStop = false;
            this.printPreview.SizeChanged += new System.EventHandler(this.printPreview_SizeChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printStart,
            this.toolStripSeparator1,
            this.printTop,
            this.printPrev,
            this.textPageNo,
            this.printNext,
            this.printLast,
            this.toolStripSeparator2,
            this.selectZoom,
            this.toolStripSeparator3,
            this.view1,
            this.view1x2,
            this.view2x1,
            this.view4,
            this.closePreview});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // printStart
            // 
            resources.ApplyResources(this.printStart, "printStart");
            this.printStart.Name = "printStart";
            this.printStart.Click += new System.EventHandler(this.printStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // printTop
            // 
            this.printTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printTop, "printTop");
            this.printTop.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.printTop.Name = "printTop";
            this.printTop.Click += new System.EventHandler(this.printTop_Click);
            // 
            // printPrev
            // 
            this.printPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printPrev, "printPrev");
            this.printPrev.Name = "printPrev";
            this.printPrev.Click += new System.EventHandler(this.printPrev_Click);
            // 
            // textPageNo
            // 
            this.textPageNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPageNo.Name = "textPageNo";
            resources.ApplyResources(this.textPageNo, "textPageNo");
            this.textPageNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textPageNo_KeyDown);
            // 
            // printNext
            // 
            this.printNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printNext, "printNext");
            this.printNext.Name = "printNext";
            this.printNext.Click += new System.EventHandler(this.printNext_Click);
            // 
            // printLast
            // 
            this.printLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printLast, "printLast");
            this.printLast.Name = "printLast";
            this.printLast.Click += new System.EventHandler(this.printLast_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // selectZoom
            // 
            this.selectZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomAuto,
            this.zoom400,
            this.zoom200,
            this.zoom100,
            this.zoom50});
            resources.ApplyResources(this.selectZoom, "selectZoom");
            this.selectZoom.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.selectZoom.Name = "selectZoom";
            // 
            // zoomAuto
            // 
            this.zoomAuto.Name = "zoomAuto";
            resources.ApplyResources(this.zoomAuto, "zoomAuto");
            this.zoomAuto.Tag = "0";
            this.zoomAuto.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom400
            // 
            this.zoom400.Name = "zoom400";
            resources.ApplyResources(this.zoom400, "zoom400");
            this.zoom400.Tag = "400";
            this.zoom400.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom200
            // 
            this.zoom200.Name = "zoom200";
            resources.ApplyResources(this.zoom200, "zoom200");
            this.zoom200.Tag = "200";
            this.zoom200.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom100
            // 
            this.zoom100.Name = "zoom100";
            resources.ApplyResources(this.zoom100, "zoom100");
            this.zoom100.Tag = "100";
            this.zoom100.Click += new System.EventHandler(this.zoom_Click);
            // 
            // zoom50
            // 
            this.zoom50.Name = "zoom50";
            resources.ApplyResources(this.zoom50, "zoom50");
            this.zoom50.Tag = "50";
            this.zoom50.Click += new System.EventHandler(this.zoom_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // view1
            // 
            this.view1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.view1, "view1");
            this.view1.Name = "view1";
            this.view1.Click += new System.EventHandler(this.view1_Click);
            // 
            // view1x2
            // 
            this.view1x2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.view1x2, "view1x2");
            this.view1x2.Name = "view1x2";
            this.view1x2.Click += new System.EventHandler(this.view1x2_Click);
            // 
            // view2x1
            // 
            this.view2x1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.view2x1, "view2x1");
            this.view2x1.Name = "view2x1";
            this.view2x1.Click += new System.EventHandler(this.view2x1_Click);
            // 
            // view4
            // 
            this.view4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.view4, "view4");
            this.view4.Name = "view4";
            this.view4.Click += new System.EventHandler(this.view4_Click);
            // 
            // closePreview
            // 
            this.closePreview.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closePreview, "closePreview");
            this.closePreview.Name = "closePreview";
            this.closePreview.Click += new System.EventHandler(this.closePreview_Click);
            // 
            // panelBase
            // 
            this.panelBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBase.Controls.Add(this.splitPreview);
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.Name = "panelBase";
            // 
            // formRitchPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Controls.Add(this.toolStrip);
            this.Name = "formRitchPreview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formPreview_FormClosing);
            this.Load += new System.EventHandler(this.formPreview_Load);
            this.Shown += new System.EventHandler(this.formPreview_Shown);
            this.splitPreview.Panel1.ResumeLayout(false);
            this.splitPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).EndInit();
            this.splitPreview.ResumeLayout(false);
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PrintPreviewControl printPreview;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton closePreview;
        private System.Windows.Forms.ToolStripButton printStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton printPrev;
        private System.Windows.Forms.ToolStripTextBox textPageNo;
        private System.Windows.Forms.ToolStripButton printNext;
        private System.Windows.Forms.ToolStripButton printTop;
        private System.Windows.Forms.ToolStripButton printLast;
        private System.Windows.Forms.ToolStripButton view1;
        private System.Windows.Forms.ToolStripButton view1x2;
        private System.Windows.Forms.ToolStripButton view4;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.ToolStripDropDownButton selectZoom;
        private System.Windows.Forms.ToolStripMenuItem zoomAuto;
        private System.Windows.Forms.ToolStripMenuItem zoom50;
        private System.Windows.Forms.ToolStripMenuItem zoom100;
        private System.Windows.Forms.ToolStripMenuItem zoom200;
        private System.Windows.Forms.ToolStripMenuItem zoom400;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton view2x1;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.SplitContainer splitPreview;
        private System.Windows.Forms.ComboBox comboPrinter;
        private System.Windows.Forms.Button selTo;
        private System.Windows.Forms.Button selLineName;
        private System.Windows.Forms.Button selFrom;
        private System.Windows.Forms.TextBox listTo;
        private System.Windows.Forms.TextBox listFrom;
        private System.Windows.Forms.TextBox listLineName;
        private System.Windows.Forms.Button selDevice;
        private System.Windows.Forms.TextBox listDevice;
    }
}
