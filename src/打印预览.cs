/*
 * Shows a print preview of the current receipt. On load it applies the printer named in the
 * settings file, sets a custom receipt paper and margins, then shows the print dialog and the page
 * setup dialog, closing the form if either is cancelled. When both are accepted, the document is
 * attached to the preview control, which raises PrintPage to draw every field from the shared 全局
 * state in millimetres. Toolbar buttons close the form or change the zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace 机打收款收据开票系统企业版
{
    public partial class 打印预览 : Form
    {
        public 打印预览()
        {
            InitializeComponent();
        }

        private void 打印预览_Load(object sender, EventArgs e)
        {
            // Reads the 默认打印机 key under 打印机设置 from Config.INI in the db folder beside the
            // executable.
            IniFiles ini = new IniFiles(System.Windows.Forms.Application.StartupPath + "\\db\\Config.INI");
            string 默认打印机 = ini.IniReadValue("打印机设置", "默认打印机");
            // An empty value keeps the system default printer.
            if (默认打印机 == "")
            {
            }
            else
            {
                printDocument.PrinterSettings.PrinterName = 默认打印机; //指定打印机打印
            }

            printDocument.DocumentName = "统一收款收据";
            // PaperSize is in hundredths of an inch, so this page is 7.48 by 4.00 inches. The
            // margins below are likewise 0.28 and 0.27 inch.
            PaperSize pkCustomSize1 = new System.Drawing.Printing.PaperSize("收据纸张", 748, 400);
            pkCustomSize1.RawKind = 150;
            printDocument.DefaultPageSettings.PaperSize = pkCustomSize1;
            System.Drawing.Printing.Margins margin = new System.Drawing.Printing.Margins(28, 28, 27, 27); //左右上下 //设置边距 
            printDocument.DefaultPageSettings.Margins = margin;//打印页面边距

            PrintDialog 打印对话框 = new PrintDialog();
            打印对话框.Document = printDocument;
            // The preview is only filled after both dialogs return OK. Cancelling either one
            // closes the form before any page is drawn.
            if (DialogResult.OK == 打印对话框.ShowDialog())
            {
                PageSetupDialog 页面设置对话框 = new PageSetupDialog();
                页面设置对话框.Document = printDocument;
                页面设置对话框.EnableMetric = true;//显示mm单位设置
                if (DialogResult.OK == 页面设置对话框.ShowDialog())
                {
                    printDocument.PrintController = new StandardPrintController(); //Mono 的 PrintDialog 留下的打印控制器会把预览页送到打印机
                    // Attaching the document makes the control render it, which runs
                    // printDocument_PrintPage.
                    printPreviewControl1.Document = printDocument;
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }



        }
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Zoom starts at 1.0 from the designer, and each click changes it by 0.05.
        /// </summary>
        private void toolStripLabel6_Click(object sender, EventArgs e)
        {
            printPreviewControl1.Zoom = printPreviewControl1.Zoom + 0.05;
        }
        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            printPreviewControl1.Zoom = printPreviewControl1.Zoom - 0.05;
        }

        /// <summary>
        /// Draws one receipt page from the shared 全局 fields. lefts and tops shift every element,
        /// and all coordinates are in millimetres.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            //获取偏移量
            int lefts = 0; int tops = 0;
            lefts = int.Parse(全局.左边空);
            tops = int.Parse(全局.顶边空);

            Graphics g = e.Graphics;
            Brush b = new SolidBrush(Color.Black);
            Font 正文字体 = new Font(全局.字体, float.Parse(全局.字号));//字体更改  第一张图片
            int 抬头字号 = 20;
            int 副抬头字号=18;
            // The title font shrinks with its counted width. A 29-unit title gets 18 and anything
            // over 30 gets 16, which also forces the subtitle to 16. Exactly 28 matches no branch,
            // so the title stays at 20.
            if (全局.取字符数(全局.抬头) < 28)
            {
                抬头字号 = 20;
            }
            if (全局.取字符数(全局.抬头) > 28 && 全局.取字符数(全局.抬头) <= 30)
            {
                抬头字号 = 18;
            }
            if (全局.取字符数(全局.抬头) >30)
            {
                抬头字号 = 16; 副抬头字号 = 16;
            }
            if (全局.取字符数(全局.副抬头) > 30)
            {
                副抬头字号 = 16;
            }

            Font 抬头字体 = new Font("宋体", 抬头字号, FontStyle.Bold);//字体更改  第2张图片
            Font 副抬头字体 = new Font("宋体", 副抬头字号, FontStyle.Bold);//字体更改  第3张图片
            g.PageUnit = GraphicsUnit.Display;//图形单位
            g.PageUnit = GraphicsUnit.Millimeter;//使用毫米单位  
            if (全局.是否打印日期)
            {
                g.DrawString(全局.日期, 正文字体, b, 33 + lefts, 21 + tops);
            }
            // The QR content is built from the company, date, customer and amount for each page.
            // It is rendered at 300 by 300 pixels and scaled into a 图宽 by 图高 millimetre box.
            if (全局.是否打印二维码 && 全局.是否实时二维码)//打印二维码在打印前生成
            {
                using (Bitmap 二维码 = 全局.生成二维码(全局.公司名称 + "于" + 全局.日期 + "开予" + 全局.客户 + "合计" + 全局.金额 + "元", 300, 300))
                    g.DrawImage(二维码, 15 + lefts + float.Parse(全局.左偏移量), 6 + tops + float.Parse(全局.顶偏移量), float.Parse(全局.图宽), float.Parse(全局.图高));
            }
            if (全局.是否打印二维码 && 全局.是否固定图标 && 全局.公司logo !=null)//打印固定图标
            {
                g.DrawImage(全局.公司logo, 15 + lefts + float.Parse(全局.左偏移量), 6 + tops + float.Parse(全局.顶偏移量), float.Parse(全局.图宽), float.Parse(全局.图高));
            }
            if (全局.是否打印条码 && 全局.编号 != "")
            {
                using (Bitmap 条码 = 全局.生成条码(全局.编号, 300, 100))
                    g.DrawImage(条码, 145 + lefts, 11 + tops, 40, 8);
            }
            string str1 = 全局.抬头;
            // Centres the text in a 190 mm width. For example, a 100 mm wide title starts at 45 +
            // lefts.
            g.DrawString(str1, 抬头字体, b, new PointF((190 - g.MeasureString(str1, 抬头字体).Width) / 2 + lefts, 5 + tops));
            string str2 = 全局.副抬头;
            g.DrawString(str2, 副抬头字体, b, new PointF((190 - g.MeasureString(str2, 副抬头字体).Width) / 2 + lefts, 14 + tops));
            // Vertical centering applies only to the rectangles drawn with sf. 单位备注 and 备注 are
            // drawn from the top of their boxes instead.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            Rectangle rect = new Rectangle(47 + lefts, 28 + tops, 78 + 50, 12);
            g.DrawString(全局.客户, 正文字体, b, rect, sf);

            Rectangle rect1 = new Rectangle(47 + lefts, 40 + tops, 81, 12);
            g.DrawString(全局.项目, 正文字体, b, rect1, sf);

            Rectangle rect5 = new Rectangle(154 + lefts, 40 + tops, 19, 12);
            g.DrawString(全局.收款方式, 正文字体, b, rect5, sf);
            if (全局.大写金额 != "")
            {
                g.DrawImage(大写图片.Image, 35 + lefts, 58 + tops, 4, 4);
                g.DrawString(全局.大写金额, 正文字体, b, 39 + lefts, 58 + tops);
            }
            if (全局.金额 != "")
            {
                // The amount is shown as currency with two decimals, using the current culture's
                // symbol and grouping.
                decimal money = decimal.Parse(全局.金额);
                string 金额文本 = String.Format("{0:C2}", money);
                g.DrawString(金额文本, 正文字体, b, 139 + lefts, 60 + tops);
            }

            Rectangle rect3 = new Rectangle(31 + lefts, 69 + tops, 40, 26);
            g.DrawString(全局.单位备注, 正文字体, b, rect3);
            Rectangle rect4 = new Rectangle(88 + lefts, 69 + tops, 22, 26);
            g.DrawString(全局.收款人, 正文字体, b, rect4, sf);
            Rectangle rect6 = new Rectangle(132 + lefts, 69 + tops, 41, 26);
            g.DrawString(全局.备注, 正文字体, b, rect6);
            b.Dispose(); 正文字体.Dispose(); 抬头字体.Dispose(); 副抬头字体.Dispose(); sf.Dispose();


        }
    }
}
