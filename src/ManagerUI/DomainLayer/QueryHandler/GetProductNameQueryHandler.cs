/*
 * Maps a product index to a name from a list fixed at construction, falling back to the settable
 * UnknownProduct, which stays null until it is assigned.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using ManagerUI.Common;
using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetProductNameQueryHandler : IQueryHandler<GetProductNameQuery, string>
    {
        private readonly IList<string> _productsByIndex;
        public string UnknownProduct { get; set; }

        public GetProductNameQueryHandler(IList<string> productsByIndex)
        {
            if (productsByIndex == null) throw new ArgumentNullException("productsByIndex");
            _productsByIndex = productsByIndex;
        }

        public string Handle(GetProductNameQuery query)
        {
            // Index 0 also counts as unknown: with a three-item list, only indexes 1 and 2 return
            // names.
            if (query.ProductIndex <= 0 || query.ProductIndex >= _productsByIndex.Count)
            {
                return UnknownProduct;
            }
            return _productsByIndex[(int)query.ProductIndex];
        }
    }
}
