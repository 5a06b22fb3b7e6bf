using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;

    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Runtime.Serialization;

    public class GetProductNameAndIndexQueryHandler : IQueryHandler<GetProductNameQuery, GetProductNameAndIndexQueryResult>
    {
        public string UnknownProduct { get; set; }

        /// <summary>
        /// Relative path, so it resolves against the process working directory, not the
        /// executable's folder.
        /// </summary>
        string file_ = @"features.json";

        public GetProductNameAndIndexQueryHandler()
        {
        }

        public GetProductNameAndIndexQueryResult Handle(GetProductNameQuery query)
        {
            if(File.Exists(file_)) {
                var fileString = File.ReadAllText(file_, Encoding.UTF8);
                var stream = new MemoryStream(Encoding.UTF8.GetBytes(fileString));
                // The file must be a JSON array of objects with number, index and name fields
                // matching FeatureDescription.
                var ser = new DataContractJsonSerializer(typeof(List<FeatureDescription>));
                var descriptions = ser.ReadObject(stream) as List<FeatureDescription>;

                stream.Close();


                // The first entry with a matching number wins if numbers repeat.
                var feature = descriptions.FirstOrDefault(x => x.number == query.ProductNumber);
                if (feature != null)
                    return new GetProductNameAndIndexQueryResult() { Name = feature.name, SortIndex = feature.index };
            }

            // A missing file or an unknown number gives this fallback name with sort index 9000.
            return new GetProductNameAndIndexQueryResult() { Name = @"Неизвестный продукт", SortIndex = 9000L };
        }

        [DataContract]
        internal class FeatureDescription
        {
            [DataMember]
            public UInt64 number { get; set; }
            [DataMember]
            public Int64 index { get; set; }
            [DataMember]
            public String name { get; set; }
        };
    }
}
