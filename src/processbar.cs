/*
 * A small form whose only content is a progress bar. The control box, minimize and maximize
 * buttons are switched off. progressBar1 is public so callers can set its value directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace DataFlowAnalyse
{
    public class processbar : Form
    {
        //定义一个容器
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 窗口
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 进度条
        /// </summary>
        public System.Windows.Forms.ProgressBar progressBar1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(processbar));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(2, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(288, 23);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.UseWaitCursor = true;
            // 
            // processbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 29);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "processbar";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "processbar";
            this.Load += new System.EventHandler(this.processbar_Load);
            this.ResumeLayout(false);

        }

        public processbar()
        {
            InitializeComponent();
            // StartPosition is Manual, so this fixed desktop location decides where the window
            // appears. It must run after InitializeComponent.
            int desktop_area_width = 50;		//size		
            int desktop_area_height =90;
            this.SetDesktopLocation(desktop_area_width, desktop_area_height);
        }

        private void processbar_Load(object sender, EventArgs e)
        {

        }
    }
}
