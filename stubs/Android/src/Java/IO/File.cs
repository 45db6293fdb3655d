// Stand-in for Java.IO.File over System.IO, and Java.IO.ISerializable.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register ("java/io/Serializable", DoNotGenerateAcw = true)]
    public interface ISerializable : IJavaObject
    {
    }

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

        public File (string dirPath, string name)
        {
            Path = System.IO.Path.Combine (dirPath, name);
        }

        public string Path { get; private set; }

        public string AbsolutePath {
            get { return System.IO.Path.GetFullPath (Path); }
        }

        public string Name {
            get { return System.IO.Path.GetFileName (Path); }
        }

        public string Parent {
            get { return System.IO.Path.GetDirectoryName (AbsolutePath); }
        }

        public bool Exists ()
        {
            return System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
        }

        public bool IsDirectory {
            get { return System.IO.Directory.Exists (Path); }
        }

        public bool IsFile {
            get { return System.IO.File.Exists (Path); }
        }

        public long Length ()
        {
            return System.IO.File.Exists (Path) ? new System.IO.FileInfo (Path).Length : 0;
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

        public bool Delete ()
        {
            if (System.IO.File.Exists (Path)) {
                System.IO.File.Delete (Path);
                return true;
            }
            if (System.IO.Directory.Exists (Path) && System.IO.Directory.GetFileSystemEntries (Path).Length == 0) {
                System.IO.Directory.Delete (Path);
                return true;
            }
            return false;
        }

        public bool CanWrite ()
        {
            return Exists ();
        }

        public File[] ListFiles ()
        {
            if (!IsDirectory)
                return null;
            return Array.ConvertAll (System.IO.Directory.GetFileSystemEntries (Path), p => new File (p));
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
        public IOException () { }
        public IOException (string message) : base (message) { }
    }

    [Register ("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException () { }
        public FileNotFoundException (string message) : base (message) { }
    }
}
