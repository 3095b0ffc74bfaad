using MELVATIA.Seguridad.Entidades.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad que contiene datos del aplicativo</para>
    /// </summary>
    /// <long_description>
    /// <para>Descripcion: Entidad que contiene datos del aplicativo</para>
    /// </long_description>
    [Serializable]
    [DataContract]
    public class MelvatiaBitacora : IBitacora
    {
        #region " DataMember "

        /// <summary>
        /// <para>Descripción: Aplicación que genera el registro en la bitácora.</para>
        /// </summary>
        [DataMember]
        public string Aplicacion { get; set; }

        /// <summary>
        /// <para>Descripción: Modulo que genera el registro en la bitácora.</para>
        /// </summary>
        [DataMember]
        public string Modulo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el usuario que genera el registro en la bitácora.</para>
        /// </summary>
        [DataMember]
        public int? Usuario { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la máquina desde donde se realizó la transacción.</para>
        /// </summary>
        [DataMember]
        public string Maquina { get; set; }

        /// <summary>
        /// <para>Descripción: Entidad asociada a la máquina.</para>
        /// </summary>
        [DataMember]
        public int Entidad { get; set; }

        #endregion
    }
}
