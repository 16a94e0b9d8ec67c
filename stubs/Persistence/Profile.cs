// Stand-in for the persistence service's profile contract. The persistence service is not part
// of this project and is not rebuilt: this class holds only the members the panel uses.
namespace Contract.Common
{
    using System;

    public class Profile
    {
        public Guid ProfileId { get; set; }

        public string Name { get; set; }
    }
}
