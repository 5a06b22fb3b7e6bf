/*
 * Product contract pairing a long identifier with a name, both settable.
 */
namespace DataContracts
{
    public interface IProduct
    {
        long ProductUUId { get; set; }
        string ProductName { get; set; }
    }
}
