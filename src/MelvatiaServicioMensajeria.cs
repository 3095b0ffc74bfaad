/*
 * Describes a messaging-service connection (server, port, operator, credentials and addressing
 * options), validated through DataAnnotations and carried as a data contract. RepetirPassword is
 * compared against Clave but has no DataMember, so it is not part of the data contract. Operador
 * is hidden from XmlSerializer and also has no DataMember, so its name travels through
 * NombreOperador, whose setter creates the operator from ContenedorTipos when needed.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System;
using System.Xml.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(MelvatiaValorCatalogo))]
    public class MelvatiaServicioMensajeria : MelvatiaEntidad, IServicioMensajeria
    {
        /// <summary>
        /// Compare passes only when this value equals Clave exactly, and a mismatch produces the
        /// error message given above.
        /// </summary>
        [Compare("Clave", ErrorMessage = "Las contraseñas no coinciden.")]
        [Required(ErrorMessage = @"El campo confirmar Clave es requerido.")]
        public string RepetirPassword { get; set; }

        [DataMember]
        public int? IdServicio { get; set; }

        /// <summary>
        /// RegularExpressionAttribute requires the match to cover the whole string, so the value
        /// must be four dot-separated numbers, each from 0 to 255. An octet such as 256 fails,
        /// while up to three digits beginning with 0 or 1 pass. Empty values are left to Required.
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = @"El campo Servidor es requerido.")]
        [RegularExpression(@"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b", ErrorMessage = "El Servidor es incorrecto. El máximo número permitido en una ip es 255.255.255.255.")]
        public string Servidor { get; set; }

        [DataMember]
        public string Consecutivo { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Puerto es requerido.")]
        public int? Puerto { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Operador Telefónico es requerido.")]
        public int? CodigoOperador { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Descripción es requerido.")]
        public string Descripcion { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Clave es requerido.")]
        public string Clave { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Descripción NPI es requerido.")]
        public DireccionNPI DireccionNpi { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Descripción TON es requerido.")]
        public DireccionTON DireccionTon { get; set; }

        [DataMember]
        public bool? IndActivo { get; set; }

        [DataMember]
        public bool? IndConectado { get; set; }

        [DataMember]
        [Required(ErrorMessage = @"El campo Código SMS es requerido.")]
        public int? NumCodigoSMS { get; set; }

        [DataMember]
        public bool? IndActivoSistema { get; set; }

        [XmlIgnore]
        public IValorCatalogo Operador { get; set; }

        [DataMember]
        public string NombreOperador
        {
            get
            {
                // Returns "" when no operator is set, and the setter creates Operador, so a
                // deserialized NombreOperador still yields an operator object.
                return Operador != null ? Operador.NombreCatalogo : "";
            }
            set
            {
                if (Operador != null)
                    Operador.NombreCatalogo = value;
                else
                {
                    Operador = ContenedorTipos.ObtenerInstancia<IValorCatalogo>();
                    Operador.NombreCatalogo = value;
                }
            }
        }
    }
}
