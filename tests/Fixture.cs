using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALBENO.Tests
{
    /// <summary>
    /// Sets up what ReviewerConnector.configure sets up, less the WPF caches that Mono lacks:
    /// the embedded configuration (with a custom settings file), the module folder, the server
    /// settings pointing at the replacement review server (started on a free port) and the
    /// DataProvider.
    /// </summary>
    public static class Fixture
    {
        /// <summary>The library's build output: JALBENO.dll and lib/unpack.exe.</summary>
        public static readonly string Module = Built("JALBENO");

        private static readonly int Port = StartServer();

        public static readonly ReviewerConnector Connector = Configure();

        internal static Controller Controller { get { return Connector.Controller; } }

        internal static DataProvider DataProvider { get { return Connector.DataProvider; } }

        public static string NewFolder()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Configuration LoadConfiguration()
        {
            Stream cs = typeof(ReviewerConnector).Assembly.GetManifestResourceStream("JALBENO.Resources.config.xml");
            Configuration config = new Configuration(new StreamReader(cs));
            string custom = System.IO.Path.Combine(NewFolder(), "xmuar.xml");
            using (TextWriter writer = new StreamWriter(custom))
            {
                config.writeCustomConfigurationWithTemplate(null, writer);
            }
            config.setCustomConfiguration(custom);
            return config;
        }

        /// <summary>Logs in quietly as the given seed user (alice, the author, by default).</summary>
        public static void LogIn(string user = "alice")
        {
            Assert.True(Connector.logIn(user, user + "123", true));
        }

        /// <summary>
        /// Writes a local XML document with an id, a title and one referenced image, and answers
        /// the host's document context for it.
        /// </summary>
        public static Host.HostDocument NewDocument(string title = "Sample")
        {
            string folder = NewFolder();
            Directory.CreateDirectory(System.IO.Path.Combine(folder, "images"));
            File.WriteAllBytes(System.IO.Path.Combine(folder, "images", "pic.png"), new byte[] { 137, 80, 78, 71 });
            string file = System.IO.Path.Combine(folder, "doc.xml");
            File.WriteAllText(file, "<doc id=\"D" + Guid.NewGuid().ToString("N") + "\"><title>" + title +
                "</title><p><img src=\"images/pic.png\"/></p></doc>");
            return new Host.HostDocument(file, "topic");
        }

        /// <summary>
        /// Creates a project for the document as the host asks for one, through
        /// addDocumentToNewProject: in NewProject, change is applied, release for review set, and OK
        /// clicked. Other dialogs go to answer. Answers the project loaded again as the project
        /// dialogs get it.
        /// </summary>
        internal static Project CreatedProject(Host.HostDocument context, bool release = false, Action<Form> answer = null, Action<Form> change = null)
        {
            LogIn();
            Project prj = null;
            var messages = Answering(() => Assert.True(Connector.addDocumentToNewProject(context)), form =>
            {
                if (form is NewProject)
                {
                    prj = ((NewProject)form).Project;
                    change?.Invoke(form);
                    Field<CheckBox>(form, "checkBoxReleaseForReview").Checked = release;
                    Click(form, "buttonOK");
                }
                else
                {
                    answer?.Invoke(form);
                }
            });
            // A local project asks first whether to go on.
            Assert.All(messages, m => Assert.StartsWith("Creating the project may take several minutes.", m));
            return LoadedProject(prj.Url);
        }

        /// <summary>The project loaded as handleProject loads it before a project dialog opens.</summary>
        internal static Project LoadedProject(string url)
        {
            Project prj = new Project { Url = url };
            Assert.True(Controller.handleProject(prj, null, false));
            return prj;
        }

        /// <summary>What the server holds for the project: info, assignments, documents and attachments.</summary>
        internal static Project ReadProject(string url)
        {
            Project prj = new Project { Url = url };
            DataProvider.updateProjectInfo(prj);
            DataProvider.updateAssignments(prj);
            DataProvider.updateProjectFiles(prj);
            return prj;
        }

        /// <summary>The assignments as sorted "id Role Type" texts.</summary>
        public static IEnumerable<string> Assignments(Project prj)
        {
            return prj.Assignments.Select(a => a.Entity.Id + " " + a.Role + " " + a.Type).OrderBy(s => s);
        }

        /// <summary>Selects the user or group with the given id, alone, in a dialog's list box.</summary>
        public static void Pick(Form form, string list, string id)
        {
            ListBox box = Field<ListBox>(form, list);
            box.ClearSelected();
            box.SelectedItem = box.Items.Cast<Entity>().First(e => e.Id == id);
        }

        /// <summary>
        /// Runs a job that may open modal dialogs. A timer on the UI thread hands each open dialog
        /// once to answer, which runs after the tick, so that the dialogs it opens are answered
        /// too. Message boxes that ask are answered Yes, the others closed; their texts are
        /// returned.
        /// </summary>
        public static List<string> Answering(Action job, Action<Form> answer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            Exception failure = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && seen.Add(f)).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "Yes");
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                    else if (answer != null)
                    {
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                answer(form);
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                                form.Close();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("Answering a dialog failed", failure);
            }
            return messages;
        }

        /// <summary>
        /// Sets the value that a dialog's control binds and writes it to the bound object, as
        /// leaving the control does.
        /// </summary>
        public static void Enter(Form form, string control, object value)
        {
            Binding binding = Field<Control>(form, control).DataBindings[0];
            binding.Control.GetType().GetProperty(binding.PropertyName).SetValue(binding.Control, value);
            binding.WriteValue();
        }

        /// <summary>Reads a dialog's field, such as one of its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        private static string Built(string project)
        {
            return AppDomain.CurrentDomain.BaseDirectory.Replace("/tests/bin/", "/" + project + "/bin/").TrimEnd('/');
        }

        private static int StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var info = new ProcessStartInfo("mono", "\"" + Built("stubs/ReviewServer") + "/ReviewServer.exe\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            Process server = Process.Start(info);
            server.StandardOutput.ReadLine();
            // xunit runs the tests in an AppDomain of their own, which is unloaded at the end.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
            return port;
        }

        private static ReviewerConnector Configure()
        {
            ReviewerConnector connector = new ReviewerConnector();
            // The host's window owns the dialogs; on Mono a message box needs a real one.
            connector.setOwnerWindowHandle(new Form().Handle.ToInt64());
            App.Instance.Configuration = LoadConfiguration();
            App.Instance.SpecialFolders.Module = Module;
            App.Settings.ReviewerServer.Port.value = Port.ToString();
            connector.CurrentServer = new Server();
            connector.CurrentServer.loadFromSettings();
            connector.DataProvider = new DataProvider(connector.CurrentServer.SoapUrl);
            connector.setCallbackObject(new Host.HostCallbacks());
            return connector;
        }
    }
}
