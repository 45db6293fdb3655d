// Part of the phone stand-in (see Device.cs): a phone started inside the calling process, as tests
// use it. Each session loads the app and its stand-ins afresh (their own AssemblyLoadContext), so
// the app's statics (database folder, server address, notification observers, the UI loop) start
// clean, as on a phone that was just switched on.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;

namespace Phone
{
    public sealed class Session : IDisposable
    {
        readonly object device;

        Session (object device)
        {
            this.device = device;
        }

        /// <summary>
        /// Switches on a phone that keeps its data in dataFolder and starts the app (or the link).
        /// </summary>
        public static Session Start (string dataFolder, string link = null)
        {
            var context = new PhoneContext ();
            Type type = context.LoadFromAssemblyPath (typeof (Device).Assembly.Location).GetType (typeof (Device).FullName);
            object device = Activator.CreateInstance (type, dataFolder);
            var session = new Session (device);
            session.Call ("Start", link);
            return session;
        }

        public string Screen ()
        {
            return (string) Call ("Screen");
        }

        /// <summary>
        /// Plays a command; throws when the phone cannot (no such view...).
        /// </summary>
        public void Do (string command)
        {
            var reply = (string) Call ("Do", command);
            if (reply != null)
                throw new InvalidOperationException (command + ": " + reply + "\n" + Screen ());
        }

        public string WaitFor (string text, double seconds = 20)
        {
            return (string) Call ("WaitFor", text, seconds);
        }

        public string WaitIdle ()
        {
            return (string) Call ("WaitIdle", 0.7, 15.0);
        }

        public void Dispose ()
        {
            Call ("Quit");
        }

        object Call (string name, params object[] args)
        {
            try {
                return device.GetType ().GetMethod (name).Invoke (device, args);
            } catch (TargetInvocationException e) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        /// <summary>
        /// Loads every assembly found beside the phone afresh; the framework's come from the
        /// process. As Xamarin's loader, it takes "Name.dll" as the assembly Name.
        /// </summary>
        sealed class PhoneContext : AssemblyLoadContext
        {
            protected override Assembly Load (AssemblyName name)
            {
                string simple = name.Name.EndsWith (".dll", StringComparison.OrdinalIgnoreCase) ? name.Name.Substring (0, name.Name.Length - 4) : name.Name;
                string file = Path.Combine (AppContext.BaseDirectory, simple + ".dll");
                if (File.Exists (file))
                    return LoadFromAssemblyPath (file);
                if (simple != name.Name) {
                    try {
                        return Default.LoadFromAssemblyName (new AssemblyName (simple));
                    } catch (FileNotFoundException) {
                    }
                }
                return null;
            }
        }
    }
}
