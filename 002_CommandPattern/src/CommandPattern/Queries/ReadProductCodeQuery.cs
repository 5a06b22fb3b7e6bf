/*
 * A query for product items by code; TypeName reports the runtime class name.
 */
using System.Collections.Generic;
using DataContracts;

namespace CommandPattern.Queries {
    public class ReadProductCodeQuery : Query<IList<IProductItem>> {

        public string ProductCode { get; set; }

        public string TypeName { get { return GetType().Name; } }
    }
}
