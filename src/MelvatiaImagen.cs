/*
 * Writes an image record as XML-like text by reflection, with the same rules as the base entity's
 * ToString and recursive Serializar, though the class does not inherit from that entity.
 * Serializar differs in one case: a byte array such as Imagen is written as Base64 text instead of
 * being left empty. This lets the image content travel inside the markup, while ToString never
 * includes the bytes.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Text;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// KnownType registers MelvatiaBitacora with the data contract serializer for this contract.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaBitacora))]
    public class MelvatiaImagen : IImagen
    {
        #region " Overrides "

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <returns>XML</returns>
        public override string ToString()
        {
            // Imagen's type name is Byte[], which fails the collection test, so ToString passes
            // the array to Append like any other value. The bytes themselves appear only in
            // Serializar's Base64 output.
            var propiedades = GetType().GetProperties();
            var xml =new StringBuilder(128);

            xml.Append("<" + GetType().Name + ">");

            foreach (PropertyInfo propiedad in propiedades)
            {
                try
                {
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
                                    // Items are appended through their own ToString, without
                                    // escaping.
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
                    // Strings are escaped; ints and bools go through ToString, for example
                    // <Imagen_Usuario>True</Imagen_Usuario>.
                    xml.Append(valor is string texto ? SecurityElement.Escape(texto) : valor);
                    xml.Append("</" + propiedad.Name + ">");
                }
                catch
                {
                    // A throwing getter closes its element, and the loop moves on to the next
                    // property.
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
            // The root element takes this object's runtime type name, and the full name goes in
            // the xmlns:type attribute.
            return Serializar(this);
        }

        /// <summary>
        /// <para>Descripción: Serializa un objeto a XML</para>
        /// </summary>
        /// <param name="objeto">Objeto que se desea serializar</param>
        /// <returns>XML</returns>
        public string Serializar(object objeto)
        {
            var xml =new StringBuilder(128);
            // The Serializado filter applies to whatever object is being walked, including nested
            // objects of other classes reached by recursion.
            var propiedades = objeto.GetType().GetProperties().Where(p => !p.Name.Contains("Serializado")).ToArray();

            xml.Append("<" + objeto.GetType().Name + " xmlns:type=\"" + objeto.GetType().FullName + "\">");

            foreach (PropertyInfo propiedad in propiedades)
            {
                xml.Append("<" + propiedad.Name);

                var agregarCierre = false;

                // The ints and bools of this class always take this path and are never null, so
                // the nil form only appears for null Nullable values in nested objects.
                if (propiedad.PropertyType.IsValueType || propiedad.GetValue(objeto, null) is string)
                {
                    var valor = propiedad.GetValue(objeto, null);

                    if (valor == null)
                    {
                        xml.Append(" xmlns:p3=\"http://www.w3.org/2001/XMLSchema-instance\" p3:nil=\"true\"/>");
                    }
                    else
                    {
                        xml.Append(">");
                        xml.Append(SecurityElement.Escape(valor.ToString()));
                        agregarCierre = true;
                    }
                }
                else
                {
                    xml.Append(">");
                    agregarCierre = true;

                    var valorPropiedad = propiedad.GetValue(objeto, null);

                    // A byte array is written as Base64: Imagen = {1, 2, 3} gives
                    // <Imagen>AQID</Imagen>. A null array fails both the pattern and the null
                    // check, leaving <Imagen></Imagen>.
                    if (valorPropiedad is byte[] bytes)
                    {
                        xml.Append(Convert.ToBase64String(bytes));
                    }
                    else if (valorPropiedad != null)
                    {
                        var propiedadLista = valorPropiedad as IEnumerable;
                        if (propiedadLista != null)
                        {
                            foreach (var item in propiedadLista)
                            {
                                // Other collections are walked item by item, each serialized
                                // recursively under its runtime type name.
                                xml.Append(Serializar(item));    
                            }
                        }
                        else
                        {
                            xml.Append(Serializar(valorPropiedad));
                        }
                    }
                }

                // The closing tag is skipped only when the nil form has already self-closed the
                // element.
                if (agregarCierre)
                {
                    xml.Append("</" + propiedad.Name + ">");
                }
            }

            xml.Append("</" + objeto.GetType().Name + ">");

            return xml.ToString();
        }

        #endregion

        #region " Propiedades "

        /// <summary>
        /// <para>Descripción: Indica el identificador de la imagen</para>
        /// </summary>
        [DataMember]
        public int Codigo_Imagen { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la imagen a almacenar</para>
        /// </summary>
        [DataMember]
        public byte[] Imagen { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el identificador</para>
        /// </summary>
        [DataMember]
        public int Codigo_Identificador { get; set; }

        /// <summary>
        /// <para>Descripción: Indica si es una imagen de entidad</para>
        /// </summary>
        [DataMember]
        public bool Imagen_Entidad { get; set; }

        /// <summary>
        /// <para>Descripción: Indica si es una imagen de usuario</para>
        /// </summary>
        [DataMember]
        public bool Imagen_Usuario { get; set; }

        /// <summary>
        /// <para>Descripción: Indica si es una imagen de sistema</para>
        /// </summary>
        [DataMember]
        public bool Imagen_Sistema { get; set; }

        #endregion
    }
}
