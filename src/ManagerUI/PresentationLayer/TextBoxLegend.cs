/*
 * Pairs a label with a description text for one input box in the legend classes above.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ManagerUI.PresentationLayer
{
    // ComplexTypes used in this DataContract
    public class TextBoxLegend
    {
        public string Label { get; set; }
        public string Description { get; set; }
    }
}
