/*
 * Hosts a Crystal Reports viewer docked to fill the form, with the group tree button, refresh
 * button and tool panel turned off. It sets no report source itself, so code that reaches CRViewer
 * supplies the report before the form is shown. On Load it hides the viewer logo, repeats the tool
 * panel setting and maximizes the window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;




namespace TDSMAN.FormRpt
{
	/// <summary>
	/// Summary description for RptPreview.
	/// </summary>
	public class RptPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Protected internal so subclasses and other code in this assembly can reach the viewer
        /// directly.
        /// </summary>
        protected internal CrystalDecisions.Windows.Forms.CrystalReportViewer CRViewer;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ResizeForm _form_resize = null;

        public RptPreview()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer never creates a container here, so this branch runs only if one is
                // assigned later.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Dock Fill makes the viewer follow the client area, so the 1017x667 size applies only
        /// until the form is resized or maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.CRViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // CRViewer
            // 
            this.CRViewer.ActiveViewIndex = -1;
            this.CRViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CRViewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRViewer.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRViewer.Location = new System.Drawing.Point(0, 0);
            this.CRViewer.Name = "CRViewer";
            this.CRViewer.SelectionFormula = "";
            this.CRViewer.ShowGroupTreeButton = false;
            this.CRViewer.ShowRefreshButton = false;
            this.CRViewer.Size = new System.Drawing.Size(1017, 667);
            this.CRViewer.TabIndex = 0;
            this.CRViewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.CRViewer.ViewTimeSelectionFormula = "";
            // 
            // RptPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1017, 667);
            this.Controls.Add(this.CRViewer);
            this.Name = "RptPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RptPreview";
            this.Load += new System.EventHandler(this.RptPreview_Load);
            this.ResumeLayout(false);
        }

        private void RptPreview_Load(object sender, System.EventArgs e)
        {
            // Any exception thrown while changing the viewer or window state is caught and
            // dropped, so the form still opens, possibly not maximized.
            try
            {
                // Logo and tool panel are hidden again on load, repeating the designer setting, so
                // the report fills the viewer.
                CRViewer.ShowLogo = false;
                CRViewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;

                // Maximized in Load, so the preview opens full screen over the designer size.
                this.WindowState = FormWindowState.Maximized;
                
                
            }
            catch (Exception E)
            {

            }
        }
    }
}
