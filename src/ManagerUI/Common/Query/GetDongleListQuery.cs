using System.Collections.Generic;
using CommandPattern;

namespace ManagerUI.Common
{
    /// <summary>
    /// Asks for the keys as the last refresh left them in the application state.
    /// </summary>
    public class GetDongleListQuery : Query<IEnumerable<IDongleModel>>
    {
    }
}
