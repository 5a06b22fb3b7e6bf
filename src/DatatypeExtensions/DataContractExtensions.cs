using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime;


namespace DatatypeExtensions
{
    public static class DataContractExtensions
    {
        

        /// <summary>
        /// Known types come only from interface-typed public properties that hold a non-null value
        /// at call time. A derived value in a class-typed property is not registered. A null obj
        /// throws NullReferenceException.
        /// </summary>
        public static XElement ToXML(this object obj)
        {
            //мы знаем оригинальный тип объекта
            Type t = obj.GetType();

            //получаем фактические типы значений свойств, объявленных интерфейсами
            var types = t.GetProperties()
                .Where(p=>p.PropertyType.IsInterface)
                .Select(p => p.GetValue(obj, null))
                .Where(v => v != null)
                .Select(v => v.GetType())
                .ToArray();

            //а теперь оформляем всё в DataContract
            DataContractSerializer ser = new DataContractSerializer(t, types);

            //вот теперь сериализуем имеющийся объект
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);

            ser.WriteObject(xw, obj);

            return XElement.Parse(sw.ToString());
        }
    }
}
