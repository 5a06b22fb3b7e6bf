using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ManagerUI.Common.DataModel
{
    /// <summary>
    /// Serialized as ProductList with Product items and an empty namespace.
    /// </summary>
    [CollectionDataContract(Name = "ProductList", ItemName = "Product", Namespace = "")]
    public class ProductCollection : List<ProductModel>
    {
        public ProductModel[] Prods
        {
            get;
            set;
        }
        
        /// <summary>
        /// Returns a copy typed by interface; later changes to this list are not reflected.
        /// </summary>
        public IEnumerable<IProductModel> ToEnumerable()
        {
            IList<IProductModel> result = new List<IProductModel>();
            
            foreach (var x in this) {
                result.Add(x);
            }
            
            return result;
        }
    }
}
