/*
 * Exercises the static helpers of 全局 with xUnit. Each test builds its own inputs, such as a
 * temporary SQLite file, a scratch working directory or a loopback HTTP server, and checks the
 * result of a single call. Some tests change process-wide state, such as the current directory or
 * a listener, and restore it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace 机打收款收据开票系统企业版
{
    public class 全局测试
    {
        /// <summary>
        /// The rows cover a zero inside a group (10010), a zero that spans the whole 万 group
        /// (100000001), a zero 角 before a non-zero 分, zero itself, and 10^13, which must give 溢出
        /// instead of digits.
        /// </summary>
        [Theory]
        [InlineData("10010", "壹万零壹拾元整")]
        [InlineData("100000001", "壹亿零壹元整")]
        [InlineData("10000010.01", "壹仟万零壹拾元零壹分")]
        [InlineData("12.34", "壹拾贰元叁角肆分")]
        [InlineData("0", "零元整")]
        [InlineData("10000000000000", "溢出")]
        public void 到大写金额(string 金额, string 大写)
        {
            Assert.Equal(大写, 全局.到大写金额(decimal.Parse(金额)));
        }

        /// <summary>
        /// The output keeps the input's width, so leading zeros survive a carry: "0099" becomes
        /// "0100". A 14-digit number only changes its last digits.
        /// </summary>
        [Fact]
        public void 递增单号_保留补零()
        {
            Assert.Equal("0002", 全局.递增单号("0001"));
            Assert.Equal("0100", 全局.递增单号("0099"));
            Assert.Equal("20261215000002", 全局.递增单号("20261215000001"));
        }

        [Fact]
        public void DES_加密后解密还原_非base64为null()
        {
            // The same two 8-character strings are used to encrypt and decrypt. Text that is not
            // Base64 must give null rather than throw.
            string 密文 = 全局.DES加密("统一收款收据", "12345678", "87654321");
            Assert.Equal("统一收款收据", 全局.DES解密(密文, "12345678", "87654321"));
            Assert.Null(全局.DES解密("不是base64", "12345678", "87654321"));
        }

        [Fact]
        public void Sha1加密()
        {
            // The expected value is the 40-character lowercase hexadecimal SHA-1 digest of "abc",
            // with no separators.
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", 全局.Sha1加密("abc"));
        }

        [Fact]
        public void 取字符数_汉字算两个()
        {
            // A Chinese character counts as two and an ASCII letter as one, so "a中" gives 3.
            Assert.Equal(3, 全局.取字符数("a中"));
            Assert.Equal(0, 全局.取字符数(null));
            Assert.Equal(0, 全局.取字符数(""));
        }

        [Fact]
        public void 选择框数据_空项加第二列()
        {
            // GetTempFileName leaves an empty file, and SQLite opens it as a new database. The
            // name is the second column of the table.
            string 路径 = Path.GetTempFileName();
            using (SqliteConnection 连接 = new SqliteConnection("Data Source=" + 路径))
            {
                连接.Open();
                new SqliteCommand("create table 客户 (编号 INTEGER PRIMARY KEY, 名称 TEXT); insert into 客户 values (1, '甲'), (2, '乙');", 连接).ExecuteNonQuery();
            }
            ComboBox 选择框 = new ComboBox();
            全局.选择框数据(选择框, 路径, "", "客户");
            // The second identical call must not add the items again. The expected list is a
            // leading blank entry followed by the second column of each row.
            全局.选择框数据(选择框, 路径, "", "客户");
            Assert.Equal(new object[] { "", "甲", "乙" }, 选择框.Items.Cast<object>().ToArray());
        }

        [Fact]
        public void 写出数据库文件_到db目录()
        {
            string 原目录 = Environment.CurrentDirectory;
            string 目录 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(目录, "db"));
            // The current directory is process-wide, so it is restored in finally even if the
            // write throws. The file must match the embedded resource byte for byte.
            Environment.CurrentDirectory = 目录;
            try
            {
                全局.写出数据库文件();
            }
            finally
            {
                Environment.CurrentDirectory = 原目录;
            }
            Assert.Equal(Properties.Resources.db, File.ReadAllBytes(Path.Combine(目录, "db", "db.accdb")));
        }

        [Fact]
        public void 检查网络文件_有为真_无为假()
        {
            // Port 0 lets the OS pick a free port, which is read and then released so that
            // HttpListener can claim it.
            TcpListener 端口 = new TcpListener(IPAddress.Loopback, 0);
            端口.Start();
            string 地址 = "http://127.0.0.1:" + ((IPEndPoint)端口.LocalEndpoint).Port + "/";
            端口.Stop();
            HttpListener 服务 = new HttpListener();
            服务.Prefixes.Add(地址);
            服务.Start();
            // This loop answers 200 only for /db.accdb and 404 for any other path. Closing the
            // listener makes GetContext throw, which ends the loop.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext c = 服务.GetContext();
                    c.Response.StatusCode = c.Request.Url.AbsolutePath == "/db.accdb" ? 200 : 404;
                    c.Response.Close();
                }
            });
            try
            {
                Assert.True(全局.检查网络文件(地址 + "db.accdb"));
                Assert.False(全局.检查网络文件(地址 + "无.accdb"));
            }
            finally
            {
                服务.Close();
            }
        }

        [Fact]
        public async Task 运行外部程序_程序无窗口退出时返回()
        {
            Task 运行 = Task.Run(() => 全局.运行外部程序(null, "/bin/true"));
            // The test passes only if the call returns, for a program that exits at once with no
            // window, before the 30-second delay wins WhenAny.
            Assert.Same(运行, await Task.WhenAny(运行, Task.Delay(30000)));
        }

        [Fact]
        public void 检查连接_主机名不可解析为假()
        {
            Assert.False(全局.检查连接());
        }
    }
}
