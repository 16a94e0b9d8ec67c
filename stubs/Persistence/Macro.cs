// Stand-in for the persistence service's macro contract and client. The persistence service is
// not part of this project and is not rebuilt: the client reads the saved macros from
// Data/Macros.xml beside the program.
namespace Contract.MacroLib
{
    using System;
    using System.Collections.Generic;
    using Contract.Common;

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
            return DataFile.Read("Macros.xml", new List<Macro>());
        }
    }
}
