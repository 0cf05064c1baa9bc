/*
 * Hosts a docked web browser that shows a report built from paragraph and table blocks. Add queues
 * blocks, ShowPage turns them into one HTML document and writes it into the browser, and ClearPage
 * empties the queue. The print, preview and page-setup calls hand off to the browser's own
 * dialogs. The constructor runs InitializeComponent, which creates that browser, so every other
 * member depends on it.
 */
using NorreLia.UserInterface.Report;
using System.ComponentModel;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

namespace NorreLia.UserInterface
{
    public class ReportPage : UserControl
    {
        /// <summary>
        /// Blocks stay in insertion order, and ShowPage renders them in that order. Both Add
        /// overloads feed this same list, and ClearPage is the only way to remove entries.
        /// </summary>
        private List<ReportBase> _innerContent;
        private Alignment _align;


        public ReportPage():base()
        {
            _innerContent = new List<ReportBase>();
            _align= new Alignment();
            _align.HorizontalAlignment = HorizontalAlign.Left;

            InitializeComponent();
        }

        public Alignment Align
        {

            get
            {
                // Setting Align to null does not stick, because the next read rebuilds a
                // left-aligned default. The getter therefore always returns a non-null Alignment.
                if(_align==null)
                {
                    _align = new Alignment();
                    _align.HorizontalAlignment = HorizontalAlign.Left;

                }
                return _align;
            }
            set
            {
                _align = value;
            }
        }

        public void Add(ReportParagraph content)
        {
            _innerContent.Add(content);
        }
        public void Add(ReportTable content)
        {
            _innerContent.Add(content);
        }

        public void ShowPage()
        {
            StringBuilder str = new StringBuilder();
            StringWriter sw = new StringWriter(str);
            // The writer wraps the same StringBuilder that receives the head and body tags, so
            // each block's markup goes into the document text passed to the browser.
            HtmlTextWriter writer = new HtmlTextWriter(sw);
 
            str.Append("<!DOCTYPE html>");
            str.Append("<html>");
            str.Append("<head>");
            str.Append("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=EDGE\" />");
            str.Append("</head>");
            str.Append("<body>");
      
            foreach (var content in _innerContent)
            {
                 writer.WriteLine(HtmlControlToString(content.ToHtml()));
            }
            str.Append("</body>");
            str.Append("</html>");
            HtmlPage.Document.Write(str.ToString());
        }

        public void ClearPage()
        {
            _innerContent.Clear();
        }

        public void PrintPreview() {

            HtmlPage.ShowPrintPreviewDialog();
        }
        public void Print()
        {
            HtmlPage.ShowPrintDialog();
        }

        public void PageSetup()
        {
            HtmlPage.ShowPageSetupDialog();
        }

        

        private string HtmlControlToString(HtmlControl control)
        {
            StringBuilder str = new StringBuilder();
            StringWriter sw = new StringWriter(str);
            HtmlTextWriter writer = new HtmlTextWriter(sw);
            // Each control is rendered into its own fresh builder, and that builder's markup is
            // returned as a string.
            control.RenderControl(writer);
            return str.ToString();
        }
        
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run even when no component container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        private void InitializeComponent()
        {
            this.HtmlPage = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // HtmlPage
            // 
            this.HtmlPage.AllowWebBrowserDrop = false;
            this.HtmlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HtmlPage.Location = new System.Drawing.Point(0, 0);
            this.HtmlPage.MinimumSize = new System.Drawing.Size(20, 20);
            this.HtmlPage.Name = "HtmlPage";
            this.HtmlPage.ScriptErrorsSuppressed = true;
            this.HtmlPage.Size = new System.Drawing.Size(462, 294);
            this.HtmlPage.TabIndex = 0;
            this.HtmlPage.Url = new System.Uri("", System.UriKind.Relative);
            this.HtmlPage.WebBrowserShortcutsEnabled = false;
            // 
            // ReportPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HtmlPage);
            this.Name = "ReportPage";
            this.Size = new System.Drawing.Size(462, 294);
            this.ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser HtmlPage;
    }
}
