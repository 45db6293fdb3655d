/*
 * Points CoolStorage at a database file in a Library folder, copying a seed database there first
 * if none exists. The seed comes from a given file or from an embedded resource. Both methods
 * print the error message and return false on any failure.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.IO;

using Vici.CoolStorage;

namespace JalleZo
{
    public static class DataBaseManager
    {
        /// <summary>
        /// The ".." step makes Library a sibling of the Personal folder, not a folder inside it.
        /// </summary>
        static readonly string libraryDirectory = 
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "..", "Library");

        public static bool ConnectToDataBase(FileInfo resourceFile)
        {
            try
            {
                // The copy keeps the source file's name, so seeds with different names end up as
                // separate files.
                string pathToDataBase = Path.Combine(libraryDirectory, resourceFile.Name);
                Directory.CreateDirectory(libraryDirectory);
                // An existing copy is never overwritten, so data saved into it survives later
                // connects.
                if (!File.Exists(pathToDataBase))
                {
                    File.Copy(resourceFile.FullName, pathToDataBase);
                }
                // SetDB must run before any CoolStorage query, including the TopCategory read that
                // checks the connection.
                CSConfig.SetDB(pathToDataBase);
                // Reading one table shows that the database opens; a failure returns false.
                _ = TopCategory.List().Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            return true;
        }

        public static bool ConnectToDataBase()
        {
            try
            {
                string pathToDataBase = Path.Combine(libraryDirectory, "database.sqlite");
                Directory.CreateDirectory(libraryDirectory);
                if (!File.Exists(pathToDataBase))
                {
                    // The resource name must match the embedded file's manifest name exactly.
                    var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("JalleZo.Resources.database.sqlite");
                    // The file is absent in this branch, so OpenWrite creates it and the stream
                    // fills an empty file.
                    var out1 = File.OpenWrite(pathToDataBase);
                    resource.CopyTo(out1);
                    out1.Close();
                    resource.Close();
                }
                CSConfig.SetDB(pathToDataBase);
                // Reading one table shows that the database opens; a failure returns false.
                _ = TopCategory.List().Count;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            return true;
        }
    }
}
