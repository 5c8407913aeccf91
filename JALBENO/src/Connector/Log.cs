/*
 * Writes a per-project text log whose state is static, so every Log instance shares one file, one
 * nesting depth and one exception flag. The Project constructor starts a session: it resets the
 * counters, names the file after the project and cycle, deletes any old copy and writes a header.
 * Instances created with a title act as nested scopes that indent later lines, and disposing them
 * unwinds the depth. The dispose that finds the depth at zero ends the session and clears the file
 * name, after which exceptions passed to add are rethrown instead of logged.
 */
using System;
using System.IO;
using System.Reflection;
using JALBENO.Common;
using JALBENO.Operations;

namespace JALBENO.Connector
{
    internal class Log: IDisposable
    {
        /// <summary>
        /// Nesting depth: raised by each titled constructor while a session is open and lowered by
        /// Dispose; each level indents written lines by two spaces.
        /// </summary>
        private static int fLogClients = 0;
        /// <summary>
        /// Null means no session is open; Enabled, the titled constructor and Dispose all test
        /// this.
        /// </summary>
        private static string fLogFullName = null;
        private static bool fContainsExceptions = false;
        private static bool fOpenLog = false;
        private static bool fAutoIndent = true;
        private static bool fDebugMode = false;


        internal bool Enabled
        {
            get { return fLogFullName != null; }
        }


        internal string FullName
        {
            get { return fLogFullName; }
        }


        internal bool ContainsExceptions
        {
            get { return fContainsExceptions; }
            set { fContainsExceptions = value; }
        }


        internal bool OpenLog
        {
            get { return fOpenLog; }
            set { fOpenLog = value; }
        }


        internal static bool AutoIndent
        {
            get { return fAutoIndent; }
            set { fAutoIndent = value; }
        }


        internal static bool DebugMode
        {
            get { return fDebugMode; }
            set { fDebugMode = value; }
        }


        // Constructor/Destructor

        internal Log(Project prj)
        {
            // Starting a session discards any depth and exception state left over from an earlier
            // session.
            fLogClients = 0;
            fContainsExceptions = false;
            fOpenLog = false;

            // Get log folder

            string folder = App.Folders.Log;

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }


            // Prepare log file name

            string fileName = (prj.State != Project.ProjectState.New ?
                                prj.Id + "_" + prj.CycleNumber : "new_project") + ".txt";


            // Full path to log file

            fLogFullName =  folder + "\\" + fileName;


            // Delete log file

            if (File.Exists(fLogFullName))
            {
                // A project in the New state logs to new_project.txt; otherwise the name is id and
                // cycle, so id P7 in cycle 2 gives P7_2.txt. An existing file of that name is
                // deleted, so each session starts a fresh log.
                File.Delete(fLogFullName );
            }


            // Initial information

            if (Enabled)
            {
                // Header lines go through write directly, so they appear even when DebugMode is
                // off, unlike text passed to add.
                write("--Log started:  " + DateTime.Now + "::" + fLogFullName + "--");
                write("Project name:   " + prj.Name);
                write("Project ID:     " + prj.Id);
                write("Cycle:          " + prj.CycleNumber);
                write("State:          " + prj.State.ToString());
                write("--");
                write("Assembly:       " + Assembly.GetExecutingAssembly().FullName);
                write("Temp folder:    " + App.Folders.ProjectsTemp);
                write("Module folder:  " + App.Folders.Module);
                write("Config folder:  " + App.Folders.Config);
                write("Log folder:     " + App.Folders.Log);
                write("--");
            }
        }


        internal Log(String title)
        {
            // WARNING: operations (such as loginIDCS) maay entaril creating a project object for which log is disabled

            if (fLogFullName != null)
            {
                // Initial information

                if (!String.IsNullOrEmpty(title))
                {
                    // The title is written before the depth is raised, so it sits at the caller's
                    // indentation and the lines after it go one level deeper. With no session open
                    // the instance neither writes nor counts, and its Dispose does nothing.
                    add(title);
                }

                fLogClients++;
            }
        }


        internal Log() : this(String.Empty)
        {
        }


        // Methods

        internal void add(string text)
        {
            // Plain text is recorded only in debug mode and only during a session; otherwise it is
            // dropped.
            if (Enabled && DebugMode)
            {
                write(text);
            }
        }


        internal void add(Exception ex)
        {
            // The flag is set even when no session is open and the exception is about to be
            // rethrown.
            fContainsExceptions = true;

            string code= String.Empty;

            // Only an exact ConnectorException gets its code in the line, for example "Error 5:
            // message"; the test compares exact types, so subclasses are logged without a code.
            if (ex.GetType() == typeof(ConnectorException))
            {
                code= " " + ((ConnectorException)ex).Error.Code;
            }

            if (Enabled)
            {
                write("Error" + code + ": " + ex.Message);
            }
            else
            {
                throw ex;
            }
        }


        private void write(string text)
        {
            // With AutoIndent on and a depth of 2, a line gets four leading spaces.
            string data = ((AutoIndent && fLogClients > 0) ? string.Empty.PadLeft(fLogClients * 2) : string.Empty) +
                          text + Environment.NewLine;

            // Line breaks are normalised to CRLF: every LF becomes CRLF, then the doubled CR
            // produced from text that already had CRLF collapses back. For example, "a\r\nb"
            // becomes "a\r\r\nb" and then "a\r\nb".
            data = data.Replace("\n", "\r\n");
            data = data.Replace("\r\r", "\r");

            try
            {
                // A failed append is ignored, so that line is lost without any error reaching the
                // caller.
                File.AppendAllText(fLogFullName, data);
            }
            catch
            {}
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Close log
            if (fLogFullName != null)
            {
                // Post-decrement: at depth 1 or more this only lowers the depth, while the call
                // that finds it at 0 closes the session. With a session and one titled scope, the
                // scope's dispose drops the depth to 0 and the next dispose ends the log.
                if (fLogClients-- == 0)
                {
                    if (Enabled)
                    {
                        write("--Log ended:  " + DateTime.Now + "--");
                    }

                    if (OpenLog)
                    {
                        System.Diagnostics.Process.Start("notepad", fLogFullName);
                    }

                    // Clearing the name disables logging until another Project-based Log starts a
                    // session; resetting the depth undoes the decrement to -1.
                    fLogFullName = null;
                    fLogClients = 0;
                }
            }
        }

        #endregion
    }
}
