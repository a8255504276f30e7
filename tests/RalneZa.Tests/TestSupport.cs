/*
 * Isolates each test. NewProject clears the captured log and points Globals.WixFolder at a new
 * temp folder. It seeds that folder by calling the program's private CreateWixFolder with the
 * stubs folder as current directory, then resets the singleton manager. Invoke and Field reach
 * private members by reflection, and parallel runs are disabled because the log, globals, current
 * directory and manager are shared process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalneZa.Tests
{
    /// <summary>
    /// Shared set-up: a fresh project, a fresh working folder seeded from stubs/wix, the log.
    /// </summary>
    static class TestSupport
    {
        public static readonly List<string> Log = new List<string>();
        /// <summary>
        /// Static field initializers run before the static constructor body, so Stubs is already
        /// set when it is prepended to PATH.
        /// </summary>
        public static readonly string Stubs = FindStubs();

        static TestSupport()
        {
            Logger.MessageAdded += (message, type) => Log.Add(type + ": " + message);
            // Prepending makes stub executables such as msiexec win over real ones for processes
            // started from here on.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        static string FindStubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs");
        }

        public static string NewTempDir()
        {
            // The N format gives 32 hex digits with no hyphens, so every call gets its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "ralneza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Starts a new project as the program's start does, with the working folder seeded from
        /// the stubs folder as working directory.
        /// </summary>
        public static string NewProject()
        {
            Log.Clear();
            string temp = NewTempDir();
            Globals.WixFolder = Path.Combine(temp, "wix");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Stubs;
            try
            {
                Invoke(typeof(Program), null, "CreateWixFolder");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            ApplicationManager.GetApplicationManager().Load();
            return temp;
        }

        public static object Invoke(Type type, object target, string method, params object[] args)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            try
            {
                return type.GetMethod(method, flags).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the called method's own exception with its stack trace instead of the
                // reflection wrapper; the bare throw below is never reached and only closes the
                // catch.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
