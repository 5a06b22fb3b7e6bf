using CommandPattern;

namespace ManagerUI.Common
{
    /// <summary>
    /// Asks for the name and sort index of a product by its number (features.json).
    /// </summary>
    public class GetProductNameQuery : Query<GetProductNameAndIndexQueryResult>
    {
        public ulong ProductNumber { get; set; }
    }

    public class GetProductNameAndIndexQueryResult
    {
        public string Name { get; set; }
        public long SortIndex { get; set; }
    }
}
