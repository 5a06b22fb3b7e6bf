using System;

namespace DataContracts
{
    /// <summary>
    /// Represents software product
    /// </summary>
    public interface IProductItem
    {
        Guid SerialNumber { get; }
        long ProductId { get; }

         /// <summary>
         /// В случае ключа на один компьютер UserNumber может принимать
         /// только два значения 0 или 1. Такие ключи позволяют запустить ИС
         /// только для определенного лицензированного компьютера, определяемого исполнительным модулем клиента.
         /// </summary>
        int UserNumber { get; }
        long ProductVersion { get; }
        long ReleaseVersion { get; }
        /// <summary>
        /// The three dates are nullable DateTime without an offset; a date that is not set must be
        /// handled as null.
        /// </summary>
        DateTime? Activated { get; }
        DateTime? Expires { get; }
        DateTime? Updated { get; }
    }
}
