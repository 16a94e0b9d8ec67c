// Part of the persistence stand-ins (the persistence service is not rebuilt): the saved files
// they read from Data/ beside the program.
namespace Contract.Common
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    internal static class DataFile
    {
        /// <summary>
        /// The object saved in Data/&lt;relativePath&gt;, or whenMissing where no file is saved.
        /// </summary>
        internal static T Read<T>(string relativePath, T whenMissing)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", relativePath);
            if (!File.Exists(file))
            {
                return whenMissing;
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
