/*
 * Writes this entity and its subclasses as XML-like text by reflection, in three forms: ToString
 * writes every public property, SerializarEntidad writes only the properties named in a semicolon
 * list, and Serializar walks nested objects and collections recursively. Mensaje and Bitacora are
 * held as interfaces and cross the data contract as strings. MensajeSerializado and
 * BitacoraSerializado convert them through MelvatiaAsistenteSerializacion on every read and
 * rebuild them on every write. Serializar skips those string forms by name and walks the objects
 * themselves instead.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using System.Xml.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad que contiene datos del aplicativo</para>
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaBitacora))]
    public class MelvatiaEntidad : IEntidad
    {
        #region " Overrides "

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <returns>XML</returns>
        public override string ToString()
        {
            // GetProperties reads the runtime type, so a derived entity's properties are written
            // together with the inherited public ones, BitacoraSerializado included; the private
            // MensajeSerializado is not returned.
            PropertyInfo[] propiedades = GetType().GetProperties();
            var xml = new StringBuilder(128);

            xml.Append("<" + GetType().Name + ">");

            foreach (PropertyInfo propiedad in propiedades)
            {
                try
                {
                    // The test is on the short type name, so IEnumerable`1 or IList`1 properties
                    // take this branch, while any other type name, even a collection's, falls to
                    // the scalar path below.
                    if (propiedad.PropertyType.Name.Contains("IEnumerable") ||
                        propiedad.PropertyType.Name.Contains("IList"))
                    {
                        if (propiedad.PropertyType.Name != "String")
                        {
                            xml.Append("<" + propiedad.Name + ">");

                            var lista = propiedad.GetValue(this, null) as IEnumerable;
                            if (lista != null)
                            {
                                foreach (var item in lista)
                                {
                                    // Each item is appended through its own ToString and is not
                                    // escaped, so entity items nest their own XML form here.
                                    xml.Append(item);
                                }
                            }

                            xml.Append("</" + propiedad.Name + ">");
                            // Saltarse el código de abajo
                            continue;
                        }
                    }

                    xml.Append("<" + propiedad.Name + ">");
                    var valor = propiedad.GetValue(this, null);
                    // Only strings are escaped; other values go through ToString, and a null value
                    // appends nothing, leaving an empty element such as <Recurso></Recurso>.
                    xml.Append(valor is string texto ? SecurityElement.Escape(texto) : valor);
                    xml.Append("</" + propiedad.Name + ">");
                }
                catch
                {
                    // A throwing getter has already had its opening tag written, so the tag is
                    // closed here and the loop goes on with the next property.
                    xml.Append("</" + propiedad.Name + ">");
                }
            }

            xml.Append("</" + GetType().Name + ">");

            return xml.ToString();
        }

        #endregion

        #region " Métodos "

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <returns>XML</returns>
        public string Serializar()
        {
            return Serializar(this);
        }

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <param name="objeto">Objeto que se desea serializar</param>
        /// <returns>XML</returns>
        public string Serializar(object objeto)
        {
            var xml = new StringBuilder(128);
            
            // Dropping names that contain Serializado keeps the string forms of Mensaje and
            // Bitacora from being written beside the objects they carry.
            var propiedades = objeto.GetType().GetProperties().Where(p => !p.Name.Contains("Serializado")).ToArray();

            xml.Append("<" + objeto.GetType().Name + " xmlns:type=\"" + objeto.GetType().FullName + "\">");

            foreach (PropertyInfo propiedad in propiedades)
            {
                xml.Append("<" + propiedad.Name);

                var agregarCierre = false;

                // A null string is not a string at runtime, so it takes the reference branch and
                // becomes an empty element, not a nil one.
                if (propiedad.PropertyType.IsValueType || propiedad.GetValue(objeto, null) is string)
                {
                    var valor = propiedad.GetValue(objeto, null);

                    if (valor == null)
                    {
                        // Only a null Nullable value gets here: int? Recurso = null becomes a
                        // self-closed Recurso element marked nil in the XML Schema instance
                        // namespace, and agregarCierre stays false.
                        xml.Append(" xmlns:p3=\"http://www.w3.org/2001/XMLSchema-instance\" p3:nil=\"true\"/>");
                    }
                    else
                    {
                        xml.Append(">");
                        // For example, Recurso = 5 gives <Recurso>5</Recurso>; bools and enums
                        // appear through ToString.
                        xml.Append(SecurityElement.Escape(valor.ToString()));
                        agregarCierre = true;
                    }
                }
                else
                {
                    xml.Append(">");
                    agregarCierre = true;

                    var valorPropiedad = propiedad.GetValue(objeto, null);

                    if (valorPropiedad != null)
                    {
                        var nombreTipoPropiedad = valorPropiedad.GetType().Name;

                        // Byte arrays become an empty element, because they are enumerable and
                        // would otherwise be walked byte by byte.
                        if (!nombreTipoPropiedad.Equals("Byte[]"))
                        {
                            var propiedadLista = valorPropiedad as IEnumerable;
                            if (propiedadLista != null)
                            {
                                // Each item is serialized recursively as its own element, named by
                                // the item's runtime type.
                                foreach (var item in propiedadLista)
                                {
                                    xml.Append(Serializar(item));    
                                }
                            }
                            else
                            {
                                // A single nested object follows the same rules, so nesting depth
                                // follows the object graph.
                                xml.Append(Serializar(valorPropiedad));
                            }
                        }
                    }
                }

                if (agregarCierre)
                {
                    xml.Append("</" + propiedad.Name + ">");
                }
            }

            xml.Append("</" + objeto.GetType().Name + ">");

            return xml.ToString();
        }

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <returns>XML</returns>
        public string SerializarEntidad(string propiedades)
        {
            // Only properties named in propiedades are written, in GetProperties order rather than
            // list order. For example, "Recurso;ConsecutivoRecurso" with values 5 and "A1" gives
            // <TypeName><Recurso>5</Recurso><ConsecutivoRecurso>A1</ConsecutivoRecurso></TypeName>.
            var propiedadesEntidad = GetType().GetProperties();
            var xml =new StringBuilder(128);
            // propiedades must not be null, or Split throws; an empty string yields one empty name
            // that matches nothing, so only the root tags are written.
            var arrayPropiedades = propiedades.Split(';');

            xml.Append("<" + GetType().Name + ">");

            foreach (PropertyInfo propiedad in propiedadesEntidad)
            {
                try
                {
                    if (propiedad.PropertyType.Name.Contains("IEnumerable") ||
                        propiedad.PropertyType.Name.Contains("IList"))
                    {
                        if (propiedad.PropertyType.Name != "String")
                        {
                            // A collection property that is not listed is still skipped by the
                            // continue, so it never reaches the scalar path.
                            if (ValidarPropiedad(arrayPropiedades, propiedad.Name))
                            {
                                xml.Append("<" + propiedad.Name + ">");

                                var lista = propiedad.GetValue(this, null) as IEnumerable;
                                if (lista != null)
                                {
                                    foreach (var item in lista)
                                    {
                                        xml.Append(item);
                                    }
                                }

                                xml.Append("</" + propiedad.Name + ">");
                            }
                            // Saltarse el código de abajo
                            continue;
                        }
                    }

                    if (ValidarPropiedad(arrayPropiedades, propiedad.Name))
                    {
                        xml.Append("<" + propiedad.Name + ">");
                        var valor = propiedad.GetValue(this, null);
                        xml.Append(valor is string texto ? SecurityElement.Escape(texto) : valor);
                        xml.Append("</" + propiedad.Name + ">");
                    }
                }
                catch
                {
                    // As in ToString, a failing getter gets its element closed and the remaining
                    // properties are still written.
                    xml.Append("</" + propiedad.Name + ">");
                }
            }

            xml.Append("</" + GetType().Name + ">");

            return xml.ToString();
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Recurso; Nombre" does not match Nombre because
        /// of the leading space; duplicate names are harmless.
        /// </summary>
        private bool ValidarPropiedad(string[] arrayPropiedades, string propiedad)
        {
            foreach (string item in arrayPropiedades)
            {
                if (item.Equals(propiedad))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region " DataMember "

        /// <summary>
        /// The property is private but marked DataMember, and the data contract serializer still
        /// reads and writes it, so Mensaje crosses the contract as text rebuilt by the setter.
        /// </summary>
        [DataMember]
        [XmlElement("Mensaje")]
        private string MensajeSerializado
        {
            get
            {
                return MelvatiaAsistenteSerializacion<IMensaje>.XmlSerialize(Mensaje);
            }
            set
            {
                Mensaje = MelvatiaAsistenteSerializacion<IMensaje>.XmlDeSerialize(value);
            }
        }

        /// <summary>
        /// Because it is public, this string form appears in ToString output, while Serializar
        /// filters it out by name.
        /// </summary>
        [DataMember]
        [XmlElement("Bitacora")]
        public string BitacoraSerializado
        {
            get
            {
                return MelvatiaAsistenteSerializacion<IBitacora>.XmlSerialize(Bitacora);
            }
            set
            {
                Bitacora = MelvatiaAsistenteSerializacion<IBitacora>.XmlDeSerialize(value);
            }
        }

        #endregion

        #region " XMl Ignore "

        /// <summary>
        /// <para>Descripción: Objeto que contiene datos de la bitacora</para>
        /// </summary>
        [XmlIgnore]
        public IBitacora Bitacora { get; set; }

        #endregion

        #region " Propiedades "

        /// <summary>
        /// Mensaje is not a DataMember; it crosses the contract only through MensajeSerializado.
        /// </summary>
        [XmlIgnore]
        public IMensaje Mensaje { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el identificado del recurso</para>
        /// </summary>
        [DataMember]
        public int? Recurso { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el consecutivo del recurso</para>
        /// </summary>
        [DataMember]
        public string ConsecutivoRecurso { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la entidad serializada</para>
        /// </summary>
        [DataMember]
        public string EntidadSerializada { get; set; }

        #endregion
    }
}
