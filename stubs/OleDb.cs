// Jet (Access) 引擎的替身: 非 Windows 上取代 System.Data.OleDb, 把工作交给 Mono.Data.Sqlite,
// 打开连接字符串中 Data Source 所指的 SQLite 文件。只有 全局.选择框数据 调用的成员。
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection 连接;

        public OleDbConnection(string connectionString)
        {
            foreach (string 项 in connectionString.Split(';'))
            {
                string[] 键值 = 项.Split(new[] { '=' }, 2);
                // Only a key spelled exactly "Data Source" is used. Provider and all other keys
                // are ignored, whereas System.Data.OleDb matches keys case-insensitively and
                // requires a Provider.
                if (键值.Length == 2 && 键值[0].Trim() == "Data Source")
                {
                    连接 = new SqliteConnection("Data Source=" + 键值[1].Trim());
                }
            }
        }
        public void Open()
        {
            连接.Open();
        }
        public void Dispose()
        {
            连接.Dispose();
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection;
        public CommandType CommandType;
        public string CommandText;

        internal SqliteCommand 命令()
        {
            return new SqliteCommand(CommandText, Connection.连接) { CommandType = CommandType };
        }
        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = 命令())
            {
                return c.ExecuteNonQuery();
            }
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;

        public int Fill(DataTable dataTable)
        {
            using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.命令()))
            {
                return a.Fill(dataTable);
            }
        }
    }
}
