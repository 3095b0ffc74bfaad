/*
 * Converts objects typed as T, usually an interface, to XML strings and back with XmlSerializer.
 * XmlSerialize records the runtime class name on the root element as an xmlns:type declaration.
 * XmlDeSerialize reads that name back, resolves the class, checks that it is a T and hands the
 * element to Deserealizar. ObtenerXmlConSerializadorXml writes plain XML without that marker, so
 * its output does not round-trip through XmlDeSerialize. Every method is static and builds a new
 * serializer on each call.
 */
using System;
using System.IO;
using System.Linq;

using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using System.Text;


namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public abstract class MelvatiaAsistenteSerializacion<T>
    {
        public static string XmlSerialize(T objeto)
        {
            // Null, or the default of a value-type T, returns null instead of XML; for example,
            // with T as int, the value 0 serializes to null.
            if (object.Equals(objeto, default(T)))
            {
                return null;
            }

            var tipo = objeto.GetType();


            var sb = new StringBuilder();
            var settings = new XmlWriterSettings { Encoding = Encoding.UTF8, OmitXmlDeclaration = true };
            var ns = new XmlSerializerNamespaces();
            // Declares the prefix type with the class's full name as its namespace URI, so a class
            // Ns.Clase gets xmlns:type="Ns.Clase" on its root element; XmlDeSerialize later finds
            // this declaration by its local name, type.
            ns.Add("type", tipo.FullName);

            // The serializer is built for the runtime type rather than T, because XmlSerializer
            // cannot handle an interface type.
            var serializer = new XmlSerializer(tipo);

            using (var writer = XmlWriter.Create(sb, settings))
                serializer.Serialize(writer, objeto, ns);

            return sb.ToString();
        }

        public static T Deserealizar(Type tipo, XElement elemento)
        {
            var serializer = new XmlSerializer(tipo);

            using (var reader = new StringReader(elemento.ToString()))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static T XmlDeSerialize(String valor)
        {
            T resultado = default(T);

            Type nuevoTipo = null;

            if (!String.IsNullOrEmpty(valor))
            {
                XElement xelement;

                try
                {
                    var xdocument = XDocument.Parse(valor);
                    // Any parse error is swallowed and treated like empty input, so malformed text
                    // yields the default of T instead of an exception.
                    xelement = xdocument.Elements().FirstOrDefault();
                }
                catch (Exception)
                {
                    xelement = null;
                }

                if (xelement != null && !string.IsNullOrEmpty(xelement.ToString()))
                {
                    var attr = xelement.Attributes().FirstOrDefault(attr1 => attr1.Name.LocalName.ToLower() == "type");

                    if (attr != null)
                    {
                        // A bare full name resolves only for types in this assembly or the core
                        // library; for any other type nuevoTipo stays null and the default is
                        // returned.
                        nuevoTipo = Type.GetType(attr.Value);
                    }

                    // Guards the cast in Deserealizar, which would otherwise throw for a type that
                    // is not assignable to T.
                    if (nuevoTipo != null && typeof(T).IsAssignableFrom(nuevoTipo))
                    {
                        resultado = Deserealizar(nuevoTipo, xelement);
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Metodo para obtner la serializacion de un objeto utilizando Xmlserializer
        /// </summary>
        /// <param name="obj">Objeto al que se le realizara la serializacion</param>
        /// <returns>Cadena en xml</returns>
        public static string ObtenerXmlConSerializadorXml(T obj)
        {
            StringBuilder sb = new StringBuilder();
            // Calls obj.GetType(), so a null obj throws NullReferenceException; unlike
            // XmlSerialize, this method has no null check.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.UTF8, OmitXmlDeclaration = true };
            using (var writer = XmlWriter.Create(sb, settings))
                serializer.Serialize(writer, obj);

            return sb.ToString();

        }

    }
}
