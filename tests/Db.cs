using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace controll.Tests
{
    // The database the tests share: db/start.sh starts MariaDB and loads nccs once; Login()
    // connects as FrmLogin does and checks a program user.
    public static class Db
    {
        public const string Server = "127.0.0.1";
        // The MariaDB account that FrmLogin reads from the DbPassword setting of src/app.config.
        public const string Password = "<database-password>";

        static bool started;

        // The repository: the folder above this file's folder.
        public static string Root
        {
            get { return Path.GetDirectoryName(Path.GetDirectoryName(SourceFile())); }
        }

        static string SourceFile([CallerFilePath] string path = "")
        {
            return path;
        }

        public static void Start()
        {
            if (started)
                return;
            var p = Process.Start(new ProcessStartInfo("bash", "db/start.sh")
            {
                WorkingDirectory = Root,
                UseShellExecute = false
            });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            started = true;
        }

        // Connects MysqlAccess.MySql and logs a program user in; returns what DB_LoginCheck said.
        public static bool Login(string user = "admin", string passwd = "admin")
        {
            Start();
            MysqlAccess.MySql = new MysqlAccess(Server, "admin", Password, "nccs");
            Assert.True(MysqlAccess.MySql.OpenConnection(null));
            return MysqlAccess.MySql.DB_LoginCheck(passwd, user);
        }

        static MySqlConnection Open()
        {
            Start();
            var c = new MySqlConnection("server=" + Server + ";uid=admin;pwd=" + Password + ";database=nccs;charset=utf8mb4");
            c.Open();
            return c;
        }

        public static int Exec(string sql, params object[] args)
        {
            using (var c = Open())
                return Command(c, sql, args).ExecuteNonQuery();
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var c = Open())
            {
                object o = Command(c, sql, args).ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        // Parameters are named @0, @1, ... in order.
        static MySqlCommand Command(MySqlConnection c, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, args[i]);
            return cmd;
        }
    }
}
