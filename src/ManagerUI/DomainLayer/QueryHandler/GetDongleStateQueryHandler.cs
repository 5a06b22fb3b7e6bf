/*
 * Builds the dongle list from two REST calls, one for keys and one for the feature catalog. Each
 * key becomes a DongleModel, and its key features become products. Each product is matched to a
 * catalog entry by number, which supplies its name and ordering index. Dates are cut to UTC
 * calendar days and expiry dates are shifted or cleared. Dongles come back sorted by number;
 * products are sorted by index, then creation date, then expiry.
 */
using System;
using System.Collections.Generic;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.DataModel;
using ManagerUI.Common.Query;
using System.Windows.Forms;
using System.Linq;

namespace ManagerUI.DomainLayer.QueryHandler
{ 
     
    public class GetDongleStateQueryHandler : IQueryHandler<GetDongleStateQuery, IList<IDongleModel>>
    {
        private Mgr3RestClient restClient_ = new Mgr3RestClient();

        // utils
        private DateTime? ParseToDate(string dateTime) 
        {
            // Unparsable or null text gives null. Example: 01:30 local time at UTC+3 becomes 22:30
            // UTC on the previous day, and only that previous day is kept.
            DateTime date;
            if (DateTime.TryParse(dateTime, out date))
            {
                return date.ToUniversalTime().Date;                
            }
            else
            {
                return null;
            }
        }
        
        private DateTime? FixExpires(DateTime? date)
        {
            if (date.HasValue)
            {
                // Dates in year 2099 or later become null; earlier dates move back one day, so an
                // expiry on the 10th is reported as the 9th. Null passes through unchanged.
                if (date.Value.Year >= 2099)
                {
                    date = null;
                }
                else
                {
                    date = date.Value.AddDays(-1);
                }
            }
            return date;
        }

        // converter
        private LicenceTimespan GetTimespan(Key key)
        {
            LicenceTimespan timespan = new LicenceTimespan();
            timespan.Created = ParseToDate(key.created);
            timespan.Updated = ParseToDate(key.updated);
            timespan.Expires = ParseToDate(key.expires);
            timespan.Until = ParseToDate(key.until);
            // Only Expires and Until get this adjustment; Created and Updated stay as parsed.
            timespan.Expires = FixExpires(timespan.Expires);
            timespan.Until = FixExpires(timespan.Until);
            return timespan;
        }

        private LicenceTimespan GetTimespan(KeyFeature keyFeature)
        {
            LicenceTimespan timespan = new LicenceTimespan();
            timespan.Created = ParseToDate(keyFeature.activated);
            timespan.Updated = ParseToDate(keyFeature.updated);
            timespan.Expires = ParseToDate(keyFeature.expires);
            timespan.Expires = FixExpires(timespan.Expires);
            // A key feature has no until field, so Until copies the already adjusted Expires.
            timespan.Until = timespan.Expires;
            return timespan;
        }

        private DongleType GetType(Key key)
        {
            // Codes must match exactly; any other code, including null, maps to Unknown.
            switch(key.type)
            {
                case "LF0":
                    return DongleType.GuardantSign;                    
                case "LF1":
                case "LF3":
                    return DongleType.GuardantStealthII;
                case "LFX":
                case "LFX3":
                    return DongleType.DorritecSoftware;
                default:
                    return DongleType.Unknown;                    
            }
        }

        private IDongleModel ToDongleModel(Key key, List<Feature> features)
        {
            // ulong.Parse throws on a missing or non-numeric number or status code, which aborts
            // the whole query. Products are attached afterwards so each product can point back at
            // this dongle.
            DongleModel dongle = new DongleModel
            {
                Number = ulong.Parse(key.number),
                Type = GetType(key),
                Timespan = GetTimespan(key),
                StatusCode = ulong.Parse(key.status_code),
                StatusMessage = key.status_message
            };

            // convert key.features to dongle->products

            dongle.Products = ToProductCollection(key.features, features, dongle);

            return dongle;

        }
        private IProductModel ToProductModel(KeyFeature keyFeature, Feature info, IDongleModel dongle)
        {
            return new ProductModel
            {
                Number = ulong.Parse(keyFeature.number),
                Name = info.name,
                OrderIndex = ulong.Parse(info.index),
                Timespan = GetTimespan(keyFeature),
                Max = ulong.Parse(keyFeature.max),
                Used = ulong.Parse(keyFeature.used),
                Connections = ToConnectionCollection(keyFeature.connections),
                Dongle = dongle
            };
        }

        private IConnectionModel ToConnectionModel(Connection connection)
        {
            return new ConnectionModel
            { 
                Id=connection.id,
                User=connection.user,
                Host=connection.host,
                Ip=connection.ip
            };
        }

        private IList<IConnectionModel> ToConnectionCollection(List<Connection> featureConnections)
        {
            // Null and empty connection lists both yield null, not an empty list.
            if (featureConnections == null) return null;

            if (featureConnections.Count() == 0) return null;

            List<IConnectionModel> list = new List<IConnectionModel>();
            foreach (Connection connection in featureConnections)
            {
                list.Add(ToConnectionModel(connection));
            }

            return list;
        }

        private IList<IProductModel> ToProductCollection(List<KeyFeature> keyFeatures, List<Feature> features, IDongleModel dongle)
        {
            List<IProductModel> list = new List<IProductModel>();

            // Unlike connections, a key without features gets an empty product list.
            if (keyFeatures == null) return list; 

            foreach (KeyFeature keyFeature in keyFeatures)
            {
                // First throws InvalidOperationException if the catalog lacks this number, which
                // fails the whole query. If the catalog has duplicate numbers, the earliest entry
                // is used.
                Feature feature = features.First(x => x.number == keyFeature.number);

                list.Add(ToProductModel(keyFeature, feature, dongle));
                 
            }

            if (list.Count > 0)
            {
                // In the ThenBy steps a null date sorts before any date.
                return list.OrderBy(p => p.OrderIndex).ThenBy(p => p.Timespan.Created).ThenBy(p => p.Timespan.Expires).ToList();
                
            }
            else return list;
        }

        private IList<IDongleModel> ToDongleCollection(List<Key> keys, List<Feature> features)
        {
            List<IDongleModel> list = new List<IDongleModel>();

            foreach(Key key in keys)
            {
                list.Add(ToDongleModel(key, features));
            }

            // Sorted ascending by the numeric dongle number, whatever order the REST response
            // used.
            list.Sort(delegate(IDongleModel x, IDongleModel y) { return x.Number.CompareTo(y.Number); });

            return list;
        }

        public IList<IDongleModel> Handle(GetDongleStateQuery query)
        {
            List<Key> keys = restClient_.Keys();
            List<Feature> features = restClient_.Features();

            return ToDongleCollection(keys, features);
        }
    }
}
