/*
 * Holds authentication settings as nullable values for data-contract transport and DataAnnotations
 * validation. Every member uses EmitDefaultValue = false, so a null member is left out of the
 * serialized output instead of being written as null. Required on a nullable integer fails only
 * when the value is null, so any number passes, including 0 or a negative value.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System;

namespace MELVATIA.Seguridad.Entidades
{
    [DataContract]
    public class MelvatiaParametrosAutenticacion : MelvatiaEntidad, IParametrosAutenticacion
    {
        [DataMember(EmitDefaultValue = false)]
        public Int32? CodParametrosSeguridad { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ConsecutivoParametros { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Nombre es requerido.")]
        public string NombreParametros { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Entidad es requerido.")]
        public Int32? CodEntidad { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Intentos Permitidos clave es requerido.")]
        public Int32? NumPermitidoIntentosFallidos { get; set; }

        /// <summary>
        /// This flag has no Required attribute, so null is valid and both the numbers flag and the
        /// vowels flag may be omitted entirely.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? IndPermitirNumerosEnClave { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Boolean? IndPermitirVocalesEnClave { get; set; }

        /// <summary>
        /// Unlike NumLongitudMinimaClave below, the maximum length has no Required attribute and
        /// may stay null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Int32? NumLongitudMaximaClave { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Longitud Mínima clave es requerido.")]
        public Int32? NumLongitudMinimaClave { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Cantidad Máxima Claves en Histórico es requerido.")]
        public Int32? NumMaximoClavesEnHistorico { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Vigencia en Días de la clave es requerido.")]
        public Int32? NumDiasProximoCambioClave { get; set; }

        /// <summary>
        /// Optional like the other Ind flags; a null value is dropped from the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? IndRequiereOTP { get; set; }
    }
}
