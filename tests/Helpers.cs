/*
 * Drives the program's MainWindow through reflection, dismisses its message boxes and writes
 * drawing files for the tests. Window shows a real form and reads, writes or invokes its private
 * fields and methods by name. Pump spins the message loop until a condition holds, which is how
 * tests wait for the form's background work. BoxCloser watches open forms on its own thread, and
 * Files makes unique temp folders and small .vsdx packages. The assembly attribute runs tests one
 * at a time, since they share environment variables and the process-wide list of open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DOCXMigrator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DOCXMigrator.Tests
{
    /// <summary>The program's own MainWindow, with its private members reached by name.</summary>
    internal sealed class Window : IDisposable
    {
        /// <summary>
        /// Instance members of any visibility, so the private controls and fields of MainWindow are
        /// reachable.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly MainWindow Form = new MainWindow();

        public Window()
        {
            // Showing the form and pumping once lets its load-time work run before a test touches
            // it.
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            // GetField returns null for an unknown name, so a wrong name ends in
            // NullReferenceException. The cast throws if the field holds another type.
            return (T)typeof(MainWindow).GetField(name, Any).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(MainWindow).GetField(name, Any).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            // Matches on name and argument count only, so Single throws when no method, or more
            // than one, has that count. Invoke wraps any exception from the method in
            // TargetInvocationException.
            return typeof(MainWindow).GetMethods(Any).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        public TreeView Tree
        {
            get { return Get<TreeView>("treeView"); }
        }

        /// <summary>Sets the source as btn_SelectSource_Click does once a folder is picked.</summary>
        public void PickFolder(string source)
        {
            Get<TextBox>("tb_Source").Text = source;
            Set("isFileMode", false);
            Set("strSourceDirectory", source);
        }

        /// <summary>Fills the tree as the source pickers do, on the form's BackgroundWorker.</summary>
        public void FillTree()
        {
            Call("StartFillTree");
            // The worker's completion handlers run on this thread, so messages must be pumped
            // while waiting, not just slept through.
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1").IsBusy);
        }

        public static void Pump(Func<bool> done)
        {
            // Waits at most 60 seconds, checking every 10 ms.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass handles messages queued just as the condition turned true. The assert
            // then fails the test on a timeout.
            Application.DoEvents();
            Assert.True(done());
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    /// <summary>Closes every message box as it opens, on whichever thread shows it, and keeps its text.</summary>
    internal sealed class BoxCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private volatile bool stop;
        private readonly Thread thread;

        public BoxCloser()
        {
            thread = new Thread(() =>
            {
                while (!stop)
                {
                    // The form list can change while this thread copies it. The copy then throws
                    // InvalidOperationException, which is ignored until the next scan.
                    try
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            // Matches on the type's name and then reads its private msgbox_text
                            // field. A box counts only once its handle exists and it is shown.
                            if (box.GetType().Name == "MessageBoxForm" && box.IsHandleCreated && box.Visible)
                            {
                                lock (Texts)
                                {
                                    Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                                }
                                // BeginInvoke closes the box on the thread that owns it, which may
                                // be the UI thread or the conversion thread.
                                box.BeginInvoke(new Action(box.Close));
                                // Gives the close time to take effect, so the next scan does not
                                // record the same box again.
                                Thread.Sleep(200);
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    Thread.Sleep(50);
                }
            });
            // A background thread, so a closer that is never disposed does not keep the process
            // alive.
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            // stop is volatile, so the loop sees the change. Join waits for the current scan, so
            // no box is closed after Dispose returns.
            stop = true;
            thread.Join();
        }
    }

    internal static class Files
    {
        public static string TempFolder()
        {
            // A new GUID in each path keeps tests from sharing folders.
            string folder = Path.Combine(Path.GetTempPath(), "converter-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes a .vsdx package whose pages have the given names, background flags and shape texts.</summary>
        public static string Drawing(string path, params Tuple<string, bool, string[]>[] pages)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            const string visio = "http://schemas.microsoft.com/office/visio/2012/main";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                // pages.xml lists each page with its ID, name, Background='1' when flagged, and a
                // relationship id. pages.xml.rels maps rIdN to pageN.xml, which holds one Shape
                // per text.
                StringBuilder list = new StringBuilder("<Pages xmlns='" + visio + "' xmlns:r='" + rel + "'>");
                StringBuilder rels = new StringBuilder("<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'>");
                for (int i = 0; i < pages.Length; i++)
                {
                    // For example, index 0 named Plan A gives <Page ID='0' Name='Plan A'><Rel
                    // r:id='rId0'/></Page>.
                    list.Append("<Page ID='" + i + "' Name='" + pages[i].Item1 + "'" + (pages[i].Item2 ? " Background='1'" : "") + "><Rel r:id='rId" + i + "'/></Page>");
                    rels.Append("<Relationship Id='rId" + i + "' Target='page" + i + ".xml'/>");
                    Write(zip, "visio/pages/page" + i + ".xml", "<PageContents xmlns='" + visio + "'><Shapes>"
                        + string.Concat(pages[i].Item3.Select(t => "<Shape><Text>" + t + "</Text></Shape>")) + "</Shapes></PageContents>");
                }
                Write(zip, "visio/pages/pages.xml", list + "</Pages>");
                Write(zip, "visio/pages/_rels/pages.xml.rels", rels + "</Relationships>");
            }
            return path;
        }

        public static Tuple<string, bool, string[]> Page(string name, params string[] texts)
        {
            return Tuple.Create(name, false, texts);
        }

        private static void Write(ZipArchive zip, string part, string xml)
        {
            // A ZipArchive in Create mode allows one open entry at a time, so disposing the writer
            // closes this entry before the next one is created.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(part).Open()))
            {
                writer.Write(xml);
            }
        }
    }
}
