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
        /// process.
        /// </summary>
        sealed class PhoneContext : AssemblyLoadContext
        {
            protected override Assembly Load (AssemblyName name)
            {
                if (name.Name.EndsWith (".dll", StringComparison.OrdinalIgnoreCase))
                    return Named (name.Name);
                string file = Path.Combine (AppContext.BaseDirectory, name.Name + ".dll");
                return File.Exists (file) ? LoadFromAssemblyPath (file) : null;
            }

            /// <summary>
            /// As Xamarin's loader, takes "Name.dll" as the assembly Name: loads Name and answers
            /// the name asked for with an empty assembly of that name.
            /// </summary>
            Assembly Named (string fileName)
            {
                LoadFromAssemblyName (new AssemblyName (fileName.Substring (0, fileName.Length - 4)));
                lock (this) {
                    foreach (Assembly loaded in Assemblies)
                        if (loaded.GetName ().Name == fileName)
                            return loaded;
                    var named = new System.Reflection.Emit.PersistedAssemblyBuilder (new AssemblyName (fileName), typeof (object).Assembly);
                    named.DefineDynamicModule (fileName);
                    var image = new MemoryStream ();
                    named.Save (image);
                    image.Position = 0;
                    return LoadFromStream (image);
                }
            }
        }
    }
}
