using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad para los errores</para>
    /// </summary>
    [DataContract]
    public class MelvatiaBitacoraError : MelvatiaEntidad, IBitacoraError
    {
        #region " DataMember "

        /// <summary>
        /// <para>Descripción: Identifica el código de error</para>
        /// </summary>
        [DataMember]
        public int CodigoError { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el Error</para>
        /// </summary>
        [DataMember]
        public MelvatiaErrorEnvio Error { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el sistema donde ocurre el error</para>
        /// </summary>
        [DataMember]
        public MelvatiaSistema Sistema { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el usuario asociado al error</para>
        /// </summary>
        [DataMember]
        public IUsuario Usuario { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la clase</para>
        /// </summary>
        [DataMember]
        public string NombreClase { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el método</para>
        /// </summary>
        [DataMember]
        public string NombreMetodo{ get; set; }

        /// <summary>
        /// <para>Descripción: Indica el tipo de error</para>
        /// </summary>
        [DataMember]
        public TiposMensaje TipoError { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la fecha de registro del error</para>
        /// </summary>
        [DataMember]
        public DateTime? FechaRegistro { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la fuente del error</para>
        /// </summary>
        [DataMember]
        public string Fuente { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el seguimiento del error</para>
        /// </summary>
        [DataMember]
        public string Seguimiento { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el mensaje del error</para>
        /// </summary>
        [DataMember]
        public string MensajeError { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el inicio del campo Fecha Inicial</para>
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha de Inicio no tiene el formato correcto.")]
        public DateTime? FechaInicio { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el inicio del campo Fecha Final</para>
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha Final no tiene el formato correcto.")]
        public DateTime? FechaFinal { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el formato de la fecha</para>
        /// </summary>
        public string Formato { get; set; }

        #endregion
    }
}
