/*
 * Starts the WinForms application. It copies the print settings and receipt fields from
 * db\Config.INI under the startup folder into static fields of 全局, then runs the 打印预览 form. 读取配置
 * must finish before that form is created. The tests call it directly with their own file so the
 * form picks up their values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 机打收款收据开票系统企业版
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            读取配置(Application.StartupPath + "\\db\\Config.INI");
            Application.Run(new 打印预览());
        }

        //从 Config.INI 读入 全局 的打印设置和收据内容
        public static void 读取配置(string 路径)
        {
            IniFiles ini = new IniFiles(路径);
            全局.左边空 = ini.IniReadValue("打印设置", "左边空");
            全局.顶边空 = ini.IniReadValue("打印设置", "顶边空");
            全局.左偏移量 = ini.IniReadValue("打印设置", "左偏移量");
            全局.顶偏移量 = ini.IniReadValue("打印设置", "顶偏移量");
            全局.图宽 = ini.IniReadValue("打印设置", "图宽");
            全局.图高 = ini.IniReadValue("打印设置", "图高");
            全局.字体 = ini.IniReadValue("打印设置", "字体");
            全局.字号 = ini.IniReadValue("打印设置", "字号");
            // A flag is true only when its value is exactly "1" after trimming. A missing file,
            // section or key gives "", which makes every flag false and every text field empty.
            全局.是否打印日期 = ini.IniReadValue("打印设置", "是否打印日期") == "1";
            全局.是否打印条码 = ini.IniReadValue("打印设置", "是否打印条码") == "1";
            全局.是否打印二维码 = ini.IniReadValue("打印设置", "是否打印二维码") == "1";
            全局.是否实时二维码 = ini.IniReadValue("打印设置", "是否实时二维码") == "1";
            全局.是否固定图标 = ini.IniReadValue("打印设置", "是否固定图标") == "1";

            全局.公司名称 = ini.IniReadValue("收据", "公司名称");
            全局.抬头 = ini.IniReadValue("收据", "抬头");
            全局.副抬头 = ini.IniReadValue("收据", "副抬头");
            string logo = ini.IniReadValue("收据", "公司logo");
            // An empty 公司logo leaves the image null. A path to a file that is absent or not an
            // image makes Image.FromFile throw, and the remaining fields are not loaded.
            全局.公司logo = logo == "" ? null : Image.FromFile(logo);
            全局.日期 = ini.IniReadValue("收据", "日期");
            全局.编号 = ini.IniReadValue("收据", "编号");
            全局.项目 = ini.IniReadValue("收据", "项目");
            全局.客户 = ini.IniReadValue("收据", "客户");
            全局.收款方式 = ini.IniReadValue("收据", "收款方式");
            全局.金额 = ini.IniReadValue("收据", "金额");
            全局.单位备注 = ini.IniReadValue("收据", "单位备注");
            全局.收款人 = ini.IniReadValue("收据", "收款人");
            全局.备注 = ini.IniReadValue("收据", "备注");
            // This is derived from 金额 rather than read from the file. For example, 12.50 gives
            // 壹拾贰元伍角整. Non-numeric text makes decimal.Parse throw.
            全局.大写金额 = 全局.金额 == "" ? "" : 全局.到大写金额(decimal.Parse(全局.金额));
        }
    }
}
