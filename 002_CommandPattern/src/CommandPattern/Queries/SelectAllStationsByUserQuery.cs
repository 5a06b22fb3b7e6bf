/*
 * A query for an owner's workstations; TypeName returns the runtime class name.
 */
using System.Collections.Generic;
using DataContracts;

namespace CommandPattern.Queries {
    public class SelectAllStationsByUserQuery : Query<IList<IWorkstation>> {
        public IOwner Owner { get; set; }

        public string TypeName { get { return GetType().Name; } }
    }
}
