using MELVATIA.Seguridad.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad para la asociación de sistemas y roles de usuario</para>
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaUsuarioRol : MelvatiaEntidad, IUsuarioRol
    {
        #region " DataMember"

        /// <summary>
        /// <para>Descripción: Indica el  sistema </para>
        /// </summary>
        [DataMember]
        public MelvatiaSistema Sistema { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el código del sistema</para>
        /// </summary>
        [DataMember]
        public int CodigoSistema { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el código del rol</para>
        /// </summary>
        [DataMember]
        public int CodigoRol { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el rol</para>
        /// </summary>
        [DataMember]
        public MelvatiaRol Rol { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el estado de bloqueo del rol de usuario</para>
        /// </summary>
        [DataMember]
        public bool? Bloqueado
        {
            // Nullable, so null is a third state distinct from false. A test such as Bloqueado ==
            // true treats null as not blocked, while Bloqueado != false treats it as blocked; pick
            // deliberately.
            get;
            set;
        }

        /// <summary>
        /// <para>Descripción: Indica el estado del rol de usuario</para>
        /// </summary>
        [DataMember]
        public bool? Activo
        {
            // Same three states as Bloqueado: Activo == true treats null as inactive, so a missing
            // value must not be read as false implicitly.
            get;
            set;
        }

        /// <summary>
        /// <para>Descripción: Indica el formato</para>
        /// </summary>
        [DataMember]
        public string Formato { get; set; }

        #endregion
    }
}
