/*
 * Looks up one value in an INI-style text file, rereading and scanning the whole file on every
 * call. It tracks the most recent [section] header as it goes and returns the trimmed text after
 * the first '=' on the first line whose section and key both match.
 */
using System.IO;

namespace 机打收款收据开票系统企业版
{
    public class IniFiles
    {
        private string path;

        public IniFiles(string INIPath)
        {
            path = INIPath;
        }

        //读取 INI 文件中的值, 文件、节或键不存在时返回 ""
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            // Stays null until the first header, so keys written before any section never match.
            string 节 = null;
            foreach (string 行 in File.ReadAllLines(path))
            {
                string s = 行.Trim();
                int i = s.IndexOf('=');
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    节 = s.Substring(1, s.Length - 2).Trim();
                }
                else if (节 == Section && i > 0 && s.Substring(0, i).Trim() == Key)
                {
                    // Only the first '=' splits the line, so "a=b=c" under key a gives "b=c".
                    return s.Substring(i + 1).Trim();
                }
            }
            return "";
        }
    }
}
