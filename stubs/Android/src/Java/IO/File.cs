// Stand-in for Java.IO.File over System.IO.
using Android.Runtime;

namespace Java.IO
{
    [Register ("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File (string path)
        {
            Path = path;
        }

        public File (File dir, string name)
        {
            Path = System.IO.Path.Combine (dir.Path, name);
        }

        public string Path { get; private set; }

        public string AbsolutePath {
            get { return System.IO.Path.GetFullPath (Path); }
        }

        public string Parent {
            // Taken from the absolute path, so even a bare name gets a parent here, where Java's
            // getParent gives null.
            get { return System.IO.Path.GetDirectoryName (AbsolutePath); }
        }

        public bool Exists ()
        {
            return System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
        }

        public bool Mkdir ()
        {
            if (Exists () || !System.IO.Directory.Exists (Parent))
                return false;
            System.IO.Directory.CreateDirectory (Path);
            return true;
        }

        public bool Mkdirs ()
        {
            if (Exists ())
                return false;
            System.IO.Directory.CreateDirectory (Path);
            return true;
        }

        public override string ToString ()
        {
            return Path;
        }
    }
}

namespace Java.IO
{
    [Register ("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Exception
    {
        public IOException (string message) : base (message) { }
    }

    [Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException (string message) : base (message) { }
    }
}
