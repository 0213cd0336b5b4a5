/*
 * Holds shared state and helper routines for the receipt program. Static fields carry database
 * settings, print layout values, flags and the current receipt's contents; forms fill these in,
 * and the preview form's page handler reads them back when it draws. The helpers encrypt and hash
 * strings, fill a ComboBox from an Access table, write the embedded database resource to disk,
 * turn an amount into its uppercase Chinese form, measure display width, increment zero-padded
 * numbers, render QR and Code 128 images with ZXing, test network reachability, and embed another
 * program's window in a form.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using ZXing;
using ZXing.Common;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data;
using ZXing.QrCode;
using System.Net;

namespace 机打收款收据开票系统企业版
{
    class 全局
    {
        public static string 加密狗ID;
        public static string 登录账号;
        public static string 数据库地址;
        public static string 数据库密码;
        public static string 数据库连接;

        /// <summary>
        /// Layout settings are kept as text. The preview page handler parses 左边空 and 顶边空 with
        /// int.Parse, and 左偏移量, 顶偏移量, 图宽, 图高 and 字号 with float.Parse, all in millimetres except 字号.
        /// They must hold numeric text before a page is drawn, or printing throws.
        /// </summary>
        public static string 左边空;
        public static string 顶边空;
        public static string 左偏移量;
        public static string 顶偏移量;
        public static string 图宽;
        public static string 图高;
        public static string 字体;
        public static string 字号;
        public static string 账号类型;

        public static string 左边;
        public static string 顶边;
        public static string 图偏左;
        public static string 图偏顶;

        /// <summary>
        /// These are the contents of the receipt being printed, read on every page. 金额 is parsed as
        /// a decimal when it is not empty. A non-empty 编号 enables the barcode, and a non-empty 大写金额
        /// enables the uppercase line and its icon.
        /// </summary>
        public static string 日期;
        public static string 编号;
        public static string 项目;
        public static string 客户;
        public static string 收款方式;
        public static string 金额;
        public static string 大写金额;
        public static string 单位备注;
        public static string 收款人;
        public static string 备注;

        /// <summary>
        /// 是否打印二维码 combines with 是否实时二维码 to draw a freshly generated QR code. It combines with
        /// 是否固定图标 to draw 公司logo in the same rectangle, so both images overlap if both flags are
        /// set.
        /// </summary>
        public static bool 是否打印日期;
        public static bool 是否打印条码;
        public static bool 是否打印二维码;
        public static bool 是否实时二维码;
        public static bool 是否固定图标;
        public static string 是否存在指定纸张;

        public static string 公司名称;
        public static System.Drawing.Image 公司logo;
        public static string 公司id;

        public static int i;
        /// <summary>
        /// The print handler sizes the fonts for these title lines from their 取字符数 width.
        /// </summary>
        public static string 抬头;
        public static string 副抬头;

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// The key and IV are taken as ASCII bytes, so DES needs each to be exactly 8 bytes or
        /// creating the encryptor throws. The text is written through the StreamWriter's default
        /// UTF-8 encoding and returned as Base64.
        /// </summary>
        public static string DES加密(string data, string key, string iv)
        {
            byte[] bKey = Encoding.ASCII.GetBytes(key);
            byte[] bIV = Encoding.ASCII.GetBytes(iv);
            var cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            // The final padded block is only emitted by FlushFinalBlock, so the output is
            // incomplete without this call.
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be larger than the written data, so only the first ms.Length bytes are
            // encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }
        /// <summary>
        /// This is the inverse of DES加密 with the same 8-byte ASCII key and IV. Input that is not
        /// Base64 returns null. A wrong key or bad padding surfaces as an exception from ReadToEnd,
        /// which is not caught here.
        /// </summary>
        public static string DES解密(string data, string key, string iv)
        {
            byte[] bKey = Encoding.ASCII.GetBytes(key);
            byte[] bIV = Encoding.ASCII.GetBytes(iv);
            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }
            var cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(bKey, bIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            return sr.ReadToEnd();
        }
        /// <summary>
        /// The SHA-1 of the UTF-8 bytes is returned as 40 lowercase hex characters, two per byte
        /// through "x2".
        /// </summary>
        public static string Sha1加密(string str)
        {
            byte[] SHA1Data = Encoding.UTF8.GetBytes(str);
            var Sha1 = SHA1.Create();
            byte[] Results = Sha1.ComputeHash(SHA1Data);
            var builder = new StringBuilder();

            foreach (var b in Results)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
        /// <summary>
        /// Replaces the ComboBox items with an empty first entry followed by column 1 of every row
        /// in table tb. The table needs at least two columns. A ']' in the name is doubled so the
        /// bracketed identifier stays closed, and a null tb becomes an empty name.
        /// </summary>
        public static void 选择框数据(ComboBox s, string dz, string pass, string tb)
        {
            s.Items.Clear();
            DataTable dt = new DataTable();
            OleDbCommand sqlCom = new OleDbCommand();
            OleDbDataAdapter sqlDataAdapter = new OleDbDataAdapter();

            string 连接字符串 = "Provider =Microsoft.Jet.OLEDB.4.0;Data Source =" + dz + " ;Jet OLEDB:Database Password = " + pass;
            using (OleDbConnection 连接 = new OleDbConnection(连接字符串))
            {
                连接.Open();
                sqlCom.Connection = 连接;
                sqlCom.CommandType = CommandType.Text;
                sqlCom.CommandText = "select * from [" + (tb ?? "").Replace("]", "]]") + "]";
                sqlDataAdapter.SelectCommand = sqlCom;
                sqlDataAdapter.Fill(dt);
                sqlCom.ExecuteNonQuery();
            }
            s.Items.Add("");
            foreach (DataRow item in dt.Rows)
            {
                s.Items.Add(item[1].ToString());
            }
        }
        /// <summary>
        /// Writes the database bundled as a resource to the db folder. FileMode.Create truncates an
        /// existing file, so any data already in it is replaced.
        /// </summary>
        public static void 写出数据库文件()
        {
            byte[] file = Properties.Resources.db;
            string db_name = ".\\\\db\\\\db.accdb";
            using (FileStream fs = new FileStream(db_name, FileMode.Create))
            {
                fs.Write(file, 0, file.Length);
            }
        }
        public static string 到大写金额(decimal num)// 到大写金额（字符串）,Num为保留2位小数的数值，单位为元(可用 Math 类的 Round 方法)
        {
            string big = "零壹贰叁肆伍陆柒捌玖"; // 大写数字
            string unit = "万仟佰拾亿仟佰拾万仟佰拾元角分"; // 对应单位,单位要和大写数字的个数相同
            string res = "";
            string str1 = "";
            string str2 = "";
            int len, i;
            string c = "";
            string u = ""; // 零、单位
            int includezero = 0; // 包含输入的零的个数
            // The sign is dropped and the amount is rounded to fen, so it becomes a whole number
            // of fen. For example, 1005 becomes "100500", with len 6.
            num = Math.Round(Math.Abs(num), 2);
            str1 = ((long)(num * 100)).ToString();
            len = str1.Length;
            // The unit string has 15 positions, so anything with more than 15 fen digits cannot be
            // mapped.
            if (len > 15)
                return "溢出";
            // The unit string is right-aligned so the last digit always lines up with 分. With len
            // 6 it becomes "仟佰拾元角分".
            unit = unit.Substring(15 - len);
            for (i = 0; i < len; i++)
            {
                str2 = str1.Substring(i, 1);
                int j = Convert.ToInt32(str2);
                // 将数字转为大写金额
                if ((i != (len - 3)) && (i != (len - 7)) && (i != (len - 11)) && (i != (len - 15)))
                {
                    // A zero digit writes nothing and only counts the run of zeros. A later
                    // non-zero digit turns that run into a single 零.
                    if (str2 == "0")
                    {
                        u = "";
                        c = "";
                        includezero = includezero + 1; // 计数器 包含输入的零的个数
                    }
                    else if (str2 != "0" && includezero != 0) // 中间部分的输入包含零的情况且非0
                    {
                        u = "零" + big.Substring(j, 1);
                        c = unit.Substring(i, 1);
                        includezero = 0;
                    }
                    else
                    {
                        u = big.Substring(j, 1);
                        c = unit.Substring(i, 1);
                        includezero = 0;
                    }
                }
                else // 单位是元万亿等时若输入有零即需要添加零
                {
                    // Tracing "100500": the digits at 1 and 2 are zeros, so includezero is 2. The
                    // 5 at the 元 position then gives "零伍元", and res becomes "壹仟零伍元".
                    if (str2 != "0" && includezero != 0) // 中间部分的输入包含零的情况且为元万亿等
                    {
                        u = "零" + big.Substring(j, 1);
                        c = unit.Substring(i, 1);
                        includezero = 0;
                    }
                    else if (str2 != "0" && includezero == 0) // 中间部分的输入不包含零的情况且为元万亿等
                    {
                        u = big.Substring(j, 1);
                        c = unit.Substring(i, 1);
                        includezero = 0;
                    }
                    else if ((str2 == "0") && (includezero >= 3)) // 连续的零较多时不添加元万亿等
                    {
                        u = "";
                        c = "";
                        includezero = includezero + 1;
                    }
                    else
                    {
                        if (len >= 11) // 输入的是金额在十万以上
                        {
                            u = "";
                            includezero = includezero + 1;
                        }
                        else
                        {
                            u = "";
                            c = unit.Substring(i, 1);
                            includezero = includezero + 1;
                        }
                    }

                }
                // At 亿 and 元 the unit is always appended, even after a zero digit, so whole yuan
                // amounts still end with 元.
                if ((i == len - 11) || (i == len - 3)) // 如果到达億或元的位置,那么单位也要显示
                {
                    c = unit.Substring(i, 1);
                }
                res = res + u + c;
                // A final zero in the 分 place appends 整. For example, 12.30 gives "壹拾贰元叁角整" and
                // 1005.00 gives "壹仟零伍元整".
                if ((i == len - 1) && (str2 == "0"))
                {
                    res = res + "整";
                }
            }
            // Zero would otherwise produce "元整" from the loop, so it is replaced outright.
            if (num == 0)
            {
                res = "零元整";
            }
            return res;
        }
        /// <summary>
        /// Counts display width as it would be in a single-byte code page: each character above 128
        /// counts as two. For example, "ab中" gives 4. Null or empty text gives 0.
        /// </summary>
        public static int 取字符数(string str)//统计字符串中汉字的数量为ASC码方式
        {
            if (str == null || str.Length == 0)
            {
                return 0;
            }

            int len = str.Length;
            int Count1 = len;
            for (int i = 0; i < len; i++)
            {
                if (str[i] > 128)//大于128的字符按两个字符计算
                {
                    Count1 += 1;
                }

            }
            return Count1;
        }
        /// <summary>
        /// Adds one to a numeric string and keeps its width by zero-padding to the original byte
        /// count. For example, "0009" gives "0010", while "99" grows to "100". Text that is not
        /// numeric makes long.Parse throw.
        /// </summary>
        public static string 递增单号(string s)
        {
            string str;//返回值
            int len = Encoding.Default.GetByteCount(s);//获得字符串的字节数
            string mat = "0";//格式
            int i = 1;
            string des = "0";//目的格式
            while (i < len)
            {
                des += mat;
                i++;
            }
            long 下一号 = long.Parse(s) + 1;
            string 格式串 = "{0:" + des + "}";
            str = string.Format(格式串, 下一号);
            return str;
        }
        /// <summary>
        /// Renders UTF-8 content as a QR bitmap of the given pixel size with no quiet-zone margin.
        /// DisableECI leaves out the ECI header.
        /// </summary>
        public static Bitmap 生成二维码(string qrCodeContent, int qrCodeWidth, int qrCodeHeight) // 二维码图片类
        {
            //生成二维码
            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE
            };
            var encodeOptions = new QrCodeEncodingOptions
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = qrCodeWidth,//二维码图片的像素大小
                Height = qrCodeHeight,
                Margin = 0//二维码边的空白
            };
            barcodeWriter.Options = encodeOptions;
            Bitmap bitmap = barcodeWriter.Write(qrCodeContent);
            return bitmap;
        }
        /// <summary>
        /// Renders content as a Code 128 bitmap with a 2-pixel margin. PureBarcode suppresses the
        /// human-readable text under the bars.
        /// </summary>
        public static Bitmap 生成条码(string barcodeContent, int barcodeWidth, int barcodeHeight) // barcode条形码类
        {
            //生成条形码
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            EncodingOptions options = new EncodingOptions()
            {
                Width = barcodeWidth,
                Height = barcodeHeight,
                Margin = 2,//条形码边的空白
                PureBarcode = true//是否在条码下方显示内容
            };
            writer.Options = options;
            Bitmap map = writer.Write(barcodeContent);
            return map;
        }
        /// <summary>
        /// Sends a HEAD request with a 1.5 second timeout. Only a 200 response returns true; any
        /// exception, including error statuses raised by GetResponse, returns false.
        /// </summary>
        public static bool 检查网络文件(string url)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                request.Method = "HEAD";
                request.Timeout = 1500;
                using (var response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Pings a fixed host with a 1.5 second timeout. Only a successful reply returns true, and
        /// ping errors are swallowed as false.
        /// </summary>
        public static bool 检查连接()
        {
            String host = "www.soltevio.example";
            bool result = false;
            System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
            try
            {
                System.Net.NetworkInformation.PingReply reply = p.Send(host, 1500);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    return true;
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Starts the program at 地址 and, once it shows a main window, reparents that window into 窗口
        /// and maximises it there. The loop polls every 100 ms for at most 100 tries.
        /// </summary>
        public static void 运行外部程序(Form 窗口, string 地址)
        {
            Process newP = new Process();
            newP.StartInfo.FileName = 地址;
            newP.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            //以一般方式启动进程内容
            newP.Start();
            //等待主窗口，程序已退出或10秒内没有窗口则不嵌入
            int 等待 = 0;
            while (!newP.HasExited && newP.MainWindowHandle.ToInt32() == 0 && 等待++ < 100)
            { System.Threading.Thread.Sleep(100); }
            if (newP.HasExited || newP.MainWindowHandle.ToInt32() == 0) return;
            //设置程序嵌入此窗体中
            SetParent(newP.MainWindowHandle, 窗口.Handle);
            //3 最大化嵌入窗体，1 是恢复窗体
            ShowWindow(newP.MainWindowHandle, 3);
        }
    }
}
