using MELVATIA.Seguridad.Entidades.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad que contiene datos del adjunto</para>
    /// </summary>
    [DataContract]
    public class MelvatiaAdjunto : MelvatiaEntidad, IAdjunto
    {
        #region " DataMember "

        /// <summary>
        /// <para>Descripción: Indica el identificador de la adjunto</para>
        /// </summary>
        [DataMember]
        public int Codigo_Adjunto { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el identificador de la alerta</para>
        /// </summary>
        [DataMember]
        public int? Codigo_Alerta { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre del identificador.</para>
        /// </summary>
        [DataMember]
        public string NombreAdjunto { get; set; }

        /// <summary>
        /// <para>Descripción: Contiene el valor del archivo adjunto.</para>
        /// </summary>
        [DataMember]
        public byte[] ImagenAdjunto { get; set; }

        #endregion
    }
}
