/*
 * Shared fixture and UI harness for the tests. TestServer creates one uniquely named database for
 * the "server" collection, seeds it and drops it in Dispose, sending every statement through
 * QueryAnalyzerBLL. Ui runs a test body on its own STA thread, where a WinForms timer answers
 * message boxes and passes new forms to a callback, then rethrows any failure on the test thread.
 * Parallel runs are off for the whole assembly, so the static connection string and the open-form
 * list serve one test at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MakeCodeBLL;
using MakeCodeModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MakeCode.Tests
{
    /// <summary>
    /// 为测试建的数据库（在 SQL Server 替身上）：goods 的主键在第一列，category 的主键在第二列（字符串），
    /// category 的 sort 为 NULL；sold 用 PostgreSQL 的 boolean，替身把它当作 bit 返回
    /// </summary>
    public class TestServer : IDisposable
    {
        public const string Srv = "localhost", Uid = "sa", Pwd = "123456";
        /// <summary>
        /// Eight hex characters from a new GUID keep the database name unique per fixture.
        /// </summary>
        public readonly string DbName = "mctest" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly ServerInfo Info = new ServerInfo(Srv, Uid, Pwd);

        public TestServer()
        {
            Run("CREATE DATABASE " + DbName, "master");
            // Names are mixed-case here but come back lower-case from the catalog, which the tests
            // expect.
            Run("CREATE TABLE Goods (GoodsId int PRIMARY KEY, GoodsName varchar(50), Price money, Sold boolean);" +
                "CREATE TABLE Category (Cat_Name varchar(20), CatId varchar(10) PRIMARY KEY, Sort int);" +
                "INSERT INTO Goods VALUES (1, 'pen', 2.5, false), (2, 'ink', 8, true);" +
                "INSERT INTO Category VALUES ('pens', 'c1', NULL)", DbName);
        }

        public static string ConnStr(string db, string pwd = Pwd)
        {
            // The same shape the tests compare against DBManager.ConnStr; the optional pwd lets a
            // test build a failing login.
            return "server=" + Srv + ";uid=" + Uid + ";pwd=" + pwd + ";database=" + db;
        }

        public int Run(string sql, string db)
        {
            int rows;
            string msg;
            new QueryAnalyzerBLL().ExecuteAnySqlString(sql, Info, db, out rows, out msg);
            return rows;
        }

        public void Dispose()
        {
            // Run from master, because a database can't be dropped over a connection to itself.
            Run("DROP DATABASE " + DbName + " WITH (FORCE)", "master");
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<TestServer> { }

    /// <summary>
    /// 在 STA 线程上操作窗体：计时器回答每个消息框（记下其文字），把每个新出现的顶层窗体交给 onForm
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Looks up a non-public nested form type of MessageBox by name, so the timer can tell
        /// message boxes from other forms.
        /// </summary>
        static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static List<string> Run(Action body, Action<Form> onForm = null)
        {
            var messages = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var seen = new HashSet<Form>();
                // A WinForms timer ticks only while a message loop runs on this thread, so it
                // fires during the modal dialogs and message boxes the body opens.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                    Form box = forms.FirstOrDefault(f => f.GetType() == MessageBoxForm);
                    if (box != null)
                    {
                        messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        // Closing the box ends its modal loop, letting the code that showed it
                        // continue.
                        box.Close();
                    }
                    else if (onForm != null && forms.Count > 0 && seen.Add(forms.Last()))
                    {
                        Form top = forms.Last();
                        // Posted to the form's queue so the callback runs after this tick returns.
                        top.BeginInvoke(new Action(() => onForm(top)));
                    }
                };
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    // Caught here because an exception escaping a worker thread would end the
                    // process.
                    error = ex;
                }
                timer.Dispose();
                // Leftover forms are disposed so the next run starts with none open.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI: " + error.Message, error);
            }
            return messages;
        }
    }
}
