// Part of the phone stand-in (see Device.cs): the program's start. It starts the app on the phone,
// prints each new screen and reads the user's commands from stdin, one a line.
using System;
using System.IO;
using System.Threading;

namespace Phone
{
    public static class Program
    {
        const string Usage = @"usage: Phone [eldeto://...] [--data FOLDER]
commands (one a line):
  tap NAME [N]        tap the (Nth) view whose id name, text or type is NAME
  item LIST N         tap the Nth item of a list or grid
  type FIELD TEXT     put TEXT into a text field
  search TEXT         type TEXT in the search field, then submit it
  menu ID             pick an action bar menu item
  back                the Back key
  scan TEXT           show the camera a QR code holding TEXT
  target on|off       whether the AR camera sees the printed target
  drag VIEW DX DY     drag a finger over a view
  pinch VIEW FACTOR   pinch two fingers apart (>1) or together (<1)
  twist VIEW DEGREES  turn two fingers
  screen              print the screen
  quit";

        static readonly object output = new object ();

        public static int Main (string[] args)
        {
            string link = null;
            string data = Path.Combine (AppContext.BaseDirectory, "phone-data");
            for (int i = 0; i < args.Length; i++) {
                if (args [i] == "--data" && i + 1 < args.Length)
                    data = args [++i];
                else if (args [i].StartsWith ("eldeto:", StringComparison.Ordinal))
                    link = args [i];
                else {
                    Console.Error.WriteLine (Usage);
                    return 2;
                }
            }
            var device = new Device (data);
            device.Start (link);
            var printer = new Thread (() => PrintScreens (device)) { IsBackground = true };
            printer.Start ();
            Settle (device);
            string line;
            while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
                string reply;
                if (line.Trim () == "screen")
                    reply = device.Screen ();
                else if (line.Trim () == "help")
                    reply = Usage;
                else {
                    try {
                        reply = device.Do (line);
                    } catch (Exception e) {
                        reply = e.Message + (e.InnerException == null ? "" : "\n" + e.InnerException);
                    }
                }
                if (reply != null)
                    Print (reply);
                if (!Settle (device))
                    break;
            }
            if (Settle (device))
                device.Quit ();
            return device.Crash == null ? 0 : 1;
        }

        /// <summary>
        /// Waits until the screen stands still, so that piped commands follow the app; false
        /// once the app has crashed.
        /// </summary>
        static bool Settle (Device device)
        {
            try {
                device.WaitIdle ();
            } catch (Exception e) {
                Print (e.Message);
            }
            return device.Crash == null;
        }

        /// <summary>
        /// Prints the screen whenever it has changed and then stood still for a moment.
        /// </summary>
        static void PrintScreens (Device device)
        {
            string last = null;
            long seen = -1;
            while (true) {
                Thread.Sleep (150);
                long version = device.Version;
                if (version == seen && device.Crash == null)
                    continue;
                Thread.Sleep (150);
                if (device.Version != version)
                    continue;
                seen = version;
                string screen;
                try {
                    screen = device.Screen ();
                } catch (Exception e) {
                    screen = e.Message;
                }
                if (screen != last)
                    Print (screen);
                last = screen;
                if (device.Crash != null)
                    return;
            }
        }

        static void Print (string text)
        {
            lock (output) {
                Console.WriteLine (text.TrimEnd ());
                Console.WriteLine ();
            }
        }
    }
}
