/*
 * Holds a key selection dialog's locale, form title, header and three button captions as a data
 * contract, so the whole legend serializes as one object.
 */
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    public class HwSelectKeyDialogLegend : IHwSelectKeyDialogLegend
    {
        #region Additional
        [DataMember]
        public string Locale { get; set; }
        [DataMember]
        public string Form { get; set; }
        [DataMember]
        public string HeaderText { get; set; }
        #endregion
        #region DlgPushButton
        /// <summary>
        /// No Name is set, so these lower-case property names are also the serialized member names.
        /// </summary>
        [DataMember]
        public string acceptButton { get; set; }
        [DataMember]
        public string cancelButton { get; set; }
        [DataMember]
        public string updateButton { get; set; }
        #endregion
    }
}
