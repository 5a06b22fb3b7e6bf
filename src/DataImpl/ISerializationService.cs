/*
 * Generic contract for turning values into byte arrays and back.
 */
namespace DataImpl
{
    public interface ISerializationService
    {
        byte[] Serialize<T>(T input);
        T Deserialize<T>(byte[] input);
    }
}
