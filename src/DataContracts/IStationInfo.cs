/*
 * Station information held as a settable list of tagged parameters.
 */
using System.Collections.Generic;

namespace DataContracts
{
    public interface IStationInfo
    {
        IList<IStationInfoParameter> Params { get; set; }
    }
}
