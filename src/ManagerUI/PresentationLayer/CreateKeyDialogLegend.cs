/*
 * Holds the dialog captions for creating a software key as a data contract, with every one of its
 * twelve string properties marked for serialization. Two subclasses fill the captions in their
 * constructors, one with English text and one with Russian text. Each subclass offers a static
 * Create that returns the result of calling Clone on a new, empty base instance, passing a filled
 * subclass instance. Outside serialization, only derived types can set the values, because every
 * setter is protected.
 */
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only members marked DataMember take part in data-contract serialization, and the serializer
    /// can still restore them even though the setters are protected.
    /// </summary>
    [DataContract]
    public class CreateKeyDialogLegend : ICreateKeyDialogLegend
    {
        [DataMember]
        public string Form { get; protected set; }

        [DataMember]
        public string Locale { get; protected set; }

        [DataMember]
        public string HeaderLabel { get; protected set; }
        
        [DataMember]
        public string HeaderSuccess { get; protected set; }        
        
        [DataMember]
        public string ProductCodeLabel { get; protected set; }

        [DataMember]
        public string UserIdLabel { get; protected set; }

        [DataMember]
        public string StationIdLabel { get; protected set; }

        [DataMember]
        public string acceptButton { get; protected set; }

        [DataMember]
        public string cancelButton { get; protected set; }

        [DataMember]
        public string Done { get; protected set; }

        [DataMember]
        public string ErrorName { get; protected set; }

        [DataMember]
        public string SuccessMessage { get; protected set; }
    }

    public class CreateKeyDialogLegendEn : CreateKeyDialogLegend
    {
        public static CreateKeyDialogLegend Create()
        {
            // The return type is the base class, so callers see only the shared caption
            // properties, whatever Clone produces from the empty base instance and the English
            // one.
            return new CreateKeyDialogLegend().Clone(new CreateKeyDialogLegendEn());
        }

        public CreateKeyDialogLegendEn() 
        {
            Form = "Activate software key";
            // Locale carries a short culture tag, EN here and RU in the Russian variant, which
            // tells the two caption sets apart.
            Locale = "EN";
            HeaderLabel = "Please, enter a valid product code to create a new key";
            HeaderSuccess = "New key has been created successfully";
            ProductCodeLabel = "Product code";
            UserIdLabel = "Login";
            StationIdLabel = "Station Id";
            ErrorName = "Error";
            acceptButton = "Create";
            cancelButton = "Cancel";
            Done = "Finish";
        }
    }

    public class CreateKeyDialogLegendRu : CreateKeyDialogLegend
    {
        public static CreateKeyDialogLegend Create()
        {
            // This mirrors the English Create, passing the Russian instance to Clone instead.
            return new CreateKeyDialogLegend().Clone(new CreateKeyDialogLegendRu());
        }

        public CreateKeyDialogLegendRu()
        {
            Form = "Добавление программного ключа";
            Locale = "RU";
            HeaderLabel = "Для добавления нового программного ключа, пожалуйста, введите код";
            HeaderSuccess = "Новый ключ успешно добавлен";
            ProductCodeLabel = "Код активации";
            UserIdLabel = "Логин";
            StationIdLabel = "Станция";
            ErrorName = "Ошибка";
            acceptButton = "Добавить";
            cancelButton = "Отменить";
            Done = "Завершить";
        }
    }
}
