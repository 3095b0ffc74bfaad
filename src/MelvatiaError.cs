using MELVATIA.Seguridad.Entidades.Interfaces;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad para los errores</para>
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaError : MelvatiaEntidad, IError
    {
        #region " DataMember "
        
        /// <summary>
        /// <para>Descripción: Indica el Error</para>
        /// </summary>
        [DataMember]
        public MelvatiaErrorEnvio Error { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el sistema</para>
        /// </summary>
        [DataMember]
        public string Sistema { get; set; }
        
        /// <summary>
        /// <para>Descripción: Indica la entidad asociada al error</para>
        /// </summary>
        [DataMember]
        public int Entidad { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el recurso asociado al error</para>
        /// </summary>
        [DataMember]
        public int? Recurso { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el usuario asociado al error</para>
        /// </summary>
        [DataMember]
        public int? Usuario { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la clase</para>
        /// </summary>
        [DataMember]
        public string NombreClase
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Descripción: Indica el método</para>
        /// </summary>
        [DataMember]
        public string NombreMetodo
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Descripción: Indica el tipo de error</para>
        /// </summary>
        [DataMember]
        public TiposMensaje TipoError
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// <para>Descripcion: Clase para las excepciones</para>
    /// </summary>
    public class MelvatiaExcepcion : Exception, IExcepcion
    {
        #region " Contructores "

        /// <summary>
        /// With this constructor, Mensaje stays null.
        /// </summary>
        public MelvatiaExcepcion(string mensaje) : base (mensaje) { }

        /// <summary>
        /// No text is passed to the base, so Exception.Message is the framework default and the
        /// detail lives only in Mensaje.
        /// </summary>
        public MelvatiaExcepcion(IMensaje mensaje) {
            this.Mensaje = mensaje;
        }
        #endregion

        #region "Propiedades"

        public IMensaje Mensaje { get; set; }

        #endregion
    }

    /// <summary>
    /// <para>Descripcion: Objeto que envía el error trasportable</para>
    /// </summary>
    [DataContract]
    public class MelvatiaErrorEnvio
    {
        #region " Constructores "

        /// <summary>
        /// ex must not be null. All fields are copied once here, so later changes to ex.Data are
        /// not reflected.
        /// </summary>
        public MelvatiaErrorEnvio(Exception ex, TiposMensaje codigoError)
        {
            this.Source = ex.Source;
            this.StackTrace = ex.StackTrace;
            this.Message = ex.Message;
            // The code is read from ex.Message itself; InnerException is not examined.
            this.codigo = ObtenerCodigoError(ex, codigoError);
            this.dataXml = dataToXml(ex);
        }

        #endregion

        #region "Anotaciones de Datos"

        /// <summary>
        /// <para>Descripción: Indica el Stack Trace del error</para>
        /// </summary>
        [DataMember]
        public string StackTrace { get; set; }
        
        /// <summary>
        /// <para>Descripción: Indica la Fuente del error</para>
        /// </summary>
        [DataMember]
        public string Source { get; set; }
        
        /// <summary>
        /// <para>Descripción: Indica el mensaje de error que se muestra al usuario</para>
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el data xml</para>
        /// </summary>
        [DataMember]
        public string dataXml { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el código del error </para>
        /// </summary>
        [DataMember]
        public TiposMensaje codigo { get; set; }

        #endregion

        #region " Metodos "

        /// <summary>
        /// <para>Descripción: Indica el codigo de error para el objeto de error</para>
        /// </summary>
        /// <param name="ex">Excepción</param>
        /// <param name="codigoPorDefecto">Código de error</param>
        /// <returns>Enumerador que contine los códigos de error</returns>
        private TiposMensaje ObtenerCodigoError(Exception ex, TiposMensaje codigoPorDefecto)
        {
            // Any System.Data.SqlClient.SqlException overrides the requested code with the generic
            // SQL code before parsing.
            if (ex is SqlException)
            {
                codigoPorDefecto = TiposMensaje.ERROR_GENERICO_SQL;
            }
            // debido a que bases de datos no soporta incluir informacion extra en el error lanzado
            // se hace uso del metodo de segmentacion para separar información del error capturado
            if (codigoPorDefecto == TiposMensaje.ERROR_GENERICO_SQL)
            {
                // For example, "Error:42:detalle" splits into three parts. If 42 is a defined
                // TiposMensaje value it becomes the code; otherwise the generic SQL code stays. A
                // message with no ':' keeps the generic code.
                var partesMensaje = ex.Message.Split(':');
                if (partesMensaje.Length > 1)
                {
                    if (Enum.IsDefined(typeof(TiposMensaje), codigoPorDefecto))
                    {
                        int valor;
                        // Only the second segment is read, and TryParse tolerates surrounding
                        // whitespace such as " 42 ". Anything after a further ':' is ignored.
                        if (int.TryParse(partesMensaje[1], out valor) && Enum.IsDefined(typeof(TiposMensaje), valor))
                        {
                            codigoPorDefecto = (TiposMensaje)valor;
                        }
                        else
                        {
                            codigoPorDefecto = TiposMensaje.ERROR_GENERICO_SQL;
                        }
                    }
                    else
                    {
                        codigoPorDefecto = TiposMensaje.ERROR_GENERICO_SQL;
                    }
                }
            }

            return codigoPorDefecto;
        }

        /// <summary>
        /// Each ex.Data entry becomes an Element with Key and Value attributes; for example,
        /// Data["Id"] = 5 gives &lt;Element Key="Id" Value="5" /&gt;. A null value omits the Value
        /// attribute, and an empty Data gives &lt;melvatiaRoot /&gt;.
        /// </summary>
        private string dataToXml(Exception ex)
        {
            var xml = new XElement("melvatiaRoot");

            foreach (var element in ex.Data.Cast<System.Collections.DictionaryEntry>().Select(de => new XElement("Element", new XAttribute("Key", de.Key), de.Value == null ? null : new XAttribute("Value", de.Value))))
            {
                xml.Add(element);
            }

            return xml.ToString();
        }

        #endregion
    }
}
