using System;
using System.Collections.Generic;

namespace ManagerUI.Common
{
    /// <summary>
    /// A key known to the local licence manager, with the products licensed on it.
    /// </summary>
    public interface IDongleModel
    {
        ulong Number { get; }
        DongleType Type { get; }
        ILicenceTimespan Timespan { get; }
        ulong StatusCode { get; }
        string StatusMessage { get; }
        bool HasError { get; }
        IList<IProductModel> Products { get; }
    }

    /// <summary>
    /// A product licence on a key, with the connections that use it.
    /// </summary>
    public interface IProductModel
    {
        ulong Number { get; }
        string Name { get; }
        ulong OrderIndex { get; }
        ILicenceTimespan Timespan { get; }
        ulong Max { get; }
        ulong Used { get; }
        IList<IConnectionModel> Connections { get; }
        IDongleModel Dongle { get; }
    }

    public interface IConnectionModel
    {
        string Id { get; }
        string User { get; }
        string Host { get; }
        string Ip { get; }
    }

    public interface ILicenceTimespan
    {
        DateTime? Created { get; }
        DateTime? Updated { get; }
        DateTime? Expires { get; }
        DateTime? Until { get; }
    }
}
