// Stand-in for the persistence service's macro contract and client. The persistence service is
// not part of this project and is not rebuilt: the client reads the saved macros from
// Data/Macros.xml beside the program.
namespace Contract.MacroLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    public class Macro
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }

    public class MacroClient
    {
        /// <summary>
        /// The saved macros, name and id only; no saved file gives an empty list.
        /// </summary>
        public List<Macro> GetAllNameAndIdOnly()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Macros.xml");
            if (!File.Exists(file))
            {
                return new List<Macro>();
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return (List<Macro>)new XmlSerializer(typeof(List<Macro>)).Deserialize(stream);
            }
        }
    }
}
