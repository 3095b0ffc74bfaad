/*
 * Carries one notification, with recipients, subject, body, mobile text, attachments and send
 * status, as a data contract. The constructor fills Sistema and Usuario from ContenedorTipos. The
 * NombreSistema and NombreUsuario wrappers read and write fields of those objects and recreate
 * them if they were set to null. NombreTipoNotificacion works the same way over TipoNotificacion
 * but builds a MelvatiaValorCatalogo directly. The KnownType attributes list the concrete classes
 * that the serializer may meet behind interface-typed members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaSistema))]
    [KnownType(typeof(MelvatiaUsuario))]
    [KnownType(typeof(MelvatiaAdjunto))]
    public class MelvatiaNotificacion : MelvatiaEntidad, INotificacion
    {
        /// <summary>
        /// Because both objects are created here, the name wrappers read from real instances from
        /// the start, and their setters take the non-null branch unless the property is later set
        /// to null.
        /// </summary>
        public MelvatiaNotificacion()
        {
            Sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
            Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
        }

        #region Propiedades

        /// <summary>
        /// This property has no DataMember, so it is left out of the data contract even though the
        /// class is marked DataContract.
        /// </summary>
        public string Formato { get; set; }

        /// <summary>
        /// The pattern accepts a two-digit day from 00 to 31, a two-digit month from 00 to 12 and a
        /// four-digit year, separated by slashes. The check itself is carried out by
        /// ExpresionRegularFecha.
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$",
            ErrorMessage = "El campo Fecha Final Envio no tiene el formato correcto.")]
        public DateTime? FechaFinalEnvio { get; set; }

        [DataMember]
        public string NombreTipoNotificacion
        {
            get
            {
                return TipoNotificacion != null ? TipoNotificacion.NombreCatalogo : string.Empty;
            }
            set
            {
                if (TipoNotificacion != null)
                    TipoNotificacion.NombreCatalogo = value;
                else
                {
                    // The object initializer sets the name on the new catalog value immediately.
                    // Unlike the other wrappers, this one does not go through ContenedorTipos.
                    TipoNotificacion = new MelvatiaValorCatalogo {NombreCatalogo = value};
                }
            }
        }

        [DataMember]
        public int? CodigoNotificacion { get; set; }

        [DataMember]
        public string ConsecutivoAlertas { get; set; }

        [DataMember]
        public ISistema Sistema { get; set; }

        [DataMember]
        public string NombreSistema
        {
            get
            {
                return Sistema != null ? Sistema.NombreSistema : string.Empty;
            }
            set
            {
                if (Sistema != null)
                    Sistema.NombreSistema = value;
                else
                {
                    Sistema = ContenedorTipos.ObtenerInstancia<ISistema>();
                    Sistema.NombreSistema = value;
                }
            }
        }

        [DataMember]
        public IUsuario Usuario { get; set; }

        [DataMember]
        public string NombreUsuario
        {
            get
            {
                return Usuario != null ? Usuario.NombreCompletoUsuario : string.Empty;
            }
            set
            {
                if (Usuario != null)
                    Usuario.NombreCompletoUsuario = value;
                else
                {
                    Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                    Usuario.NombreCompletoUsuario = value;
                }
            }
        }

        [DataMember]
        public string Destinatario { get; set; }

        [DataMember]
        public string DestinatarioCC { get; set; }

        [DataMember]
        public string Asunto { get; set; }

        [DataMember]
        public string Mensaje { get; set; }

        [DataMember]
        public string Movil { get; set; }

        [DataMember]
        public string MensajeError { get; set; }

        [DataMember]
        public string MensajeMovil { get; set; }

        [DataMember]
        public bool? IndicadorEnvio { get; set; }

        /// <summary>
        /// Uses the same date pattern and ranges as FechaFinalEnvio, with its own error text.
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$",
            ErrorMessage = "El campo Fecha Envio no tiene el formato correcto.")]
        public DateTime? FechaEnvio { get; set; }

        [DataMember]
        public bool? IndicadorMovil { get; set; }

        [DataMember]
        public int CodigoAsunto { get; set; }

        [DataMember]
        public int CodigoMensaje { get; set; }

        [DataMember]
        public MelvatiaValorCatalogo TipoNotificacion { get; set; }

        /// <summary>
        /// The constructor does not initialize this list, so it stays null until a caller assigns
        /// it.
        /// </summary>
        [DataMember]
        public List<IAdjunto> Adjuntos { get; set; }

        [DataMember]
        public string AdjuntosXML { get; set; }

        [DataMember]
        public byte[] ImagenAdjunto { get; set; }

        [DataMember]
        public string NombreAdjunto { get; set; }

        #endregion
    }
}
