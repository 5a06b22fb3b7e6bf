/*
 * Plain data models for dongles, their products and product connections, plus an owner record. A
 * dongle lists its products, and each product can point back to its dongle.
 */
using System.Collections.Generic;
using DataContracts;

// ReSharper disable once CheckNamespace
namespace ManagerUI.Common.DataModel
{
    public class DongleModel : IDongleModel
    {
        public ulong Number { get; set; }
        public DongleType Type { get; set; }
        public ILicenceTimespan Timespan { get; set; }

        public ulong StatusCode { get; set; }
        public string StatusMessage { get; set; }

        /// <summary>
        /// Any non-zero StatusCode counts as an error; StatusMessage is not consulted.
        /// </summary>
        public bool HasError => StatusCode != 0;
        public IList<IProductModel> Products { get; set; }
    }

    public class OwnerModel : IOwnerExtended
    {
        public string FullName { get; set; }
        public string Patronym { get; set; }
        public string INN { get; set; }
        public string KPP { get; set; }
        public string MiscInfo { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }

        public System.Guid OwnerId { get; set; }

        public string Email { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Reading either hash property throws NotSupportedException; this model holds only Email
        /// and the unhashed Password.
        /// </summary>
        public byte[] CodewordHash { get { throw new System.NotSupportedException(); } }
        
        public byte[] PasswordHash { get { throw new System.NotSupportedException(); } }
    }


    public class ProductModel : IProductModel
    {
        public ulong Number { get; set; }
        public string Name { get; set; }
        public ulong OrderIndex { get; set; }

        public ILicenceTimespan Timespan { get; set; }

        /// <summary>
        /// Max and Used are stored as given; nothing here checks Used against Max.
        /// </summary>
        public ulong Max { get; set; }
        public ulong Used { get; set; }
        public IList<IConnectionModel> Connections { get; set; }

        /// <summary>
        /// Back-reference to the owning dongle, set separately from the dongle's Products list;
        /// nothing here keeps the two in step.
        /// </summary>
        public IDongleModel Dongle { get; set; }
    }

    public class ConnectionModel : IConnectionModel
    {
        public string Id { get; set; }
        public string User { get; set; }
        public string Host { get; set; }
        public string Ip { get; set; }
    }
}
