/*
 * Drives the 打印预览 form without a printer. The test writes a temporary INI file, loads it through
 * Program.读取配置, prints the form's private PrintDocument into a PreviewPrintController, and decodes
 * the first page image with ZXing. Parallel runs are disabled for the whole assembly because these
 * tests share the static 全局 fields.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZXing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 机打收款收据开票系统企业版
{
    public class 打印预览测试
    {
        static T 取<T>(打印预览 窗口, string 名称)
        {
            // The name must match a private instance field exactly. Otherwise GetField returns
            // null and GetValue throws.
            return (T)typeof(打印预览).GetField(名称, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(窗口);
        }

        //经 Program 的读取配置填 全局, 再把收据页打到预览图上
        static Bitmap 打印收据(string 编号)
        {
            string 路径 = Path.GetTempFileName();
            // Date, barcode and live QR printing are switched on. 金额=12.50 also sets 大写金额 while
            // the file is loaded.
            File.WriteAllText(路径, "[打印设置]\n左边空=0\n顶边空=0\n左偏移量=0\n顶偏移量=60\n图宽=20\n图高=20\n字体=宋体\n字号=12\n"
                + "是否打印日期=1\n是否打印条码=1\n是否打印二维码=1\n是否实时二维码=1\n是否固定图标=0\n"
                + "[收据]\n公司名称=甲公司\n抬头=甲公司收据\n日期=2026-12-15\n编号=" + 编号 + "\n项目=物业费\n客户=乙\n收款方式=现金\n金额=12.50\n收款人=丙\n");
            Program.读取配置(路径);
            using (打印预览 窗口 = new 打印预览())
            {
                PrintDocument 文档 = 取<PrintDocument>(窗口, "printDocument");
                PreviewPrintController 预览 = new PreviewPrintController();
                文档.PrintController = 预览;
                文档.Print();
                // Only the first page is returned, and it is taken before the form is disposed.
                return (Bitmap)预览.GetPreviewPageInfo()[0].Image;
            }
        }

        static Result 解码(Bitmap 图, BarcodeFormat 格式)
        {
            BarcodeReader 读码 = new BarcodeReader();
            // Limiting the reader to one format keeps the QR code and the barcode on the same page
            // apart. Decode returns null when nothing of that format is found.
            读码.Options.TryHarder = true;
            读码.Options.PossibleFormats = new[] { 格式 };
            return 读码.Decode(图);
        }

        [Fact]
        public void 收据页_二维码与条码()
        {
            Bitmap 页 = 打印收据("000123");
            Assert.Equal("壹拾贰元伍角整", 全局.大写金额);
            Assert.Equal("甲公司于2026-12-15开予乙合计12.50元", 解码(页, BarcodeFormat.QR_CODE).Text);
            Assert.Equal("000123", 解码(页, BarcodeFormat.CODE_128).Text);

            // An empty 编号 must leave no Code 128 barcode on the page.
            Assert.Null(解码(打印收据(""), BarcodeFormat.CODE_128));
        }

        [Fact]
        public void 工具栏_放大缩小与返回()
        {
            打印预览 窗口 = new 打印预览();
            PrintPreviewControl 预览 = 取<PrintPreviewControl>(窗口, "printPreviewControl1");
            取<ToolStripButton>(窗口, "toolStripLabel6").PerformClick();
            // The zoom starts at 1.0 and each button step moves it by 0.05, so 1.05 then becomes
            // 1.00 and then 0.95. Comparing to 6 decimals absorbs floating-point error.
            Assert.Equal(1.05, 预览.Zoom, 6);
            取<ToolStripButton>(窗口, "toolStripLabel2").PerformClick();
            取<ToolStripButton>(窗口, "toolStripLabel2").PerformClick();
            Assert.Equal(0.95, 预览.Zoom, 6);
            取<ToolStripButton>(窗口, "toolStripLabel1").PerformClick();
            Assert.True(窗口.IsDisposed);
        }
    }
}
