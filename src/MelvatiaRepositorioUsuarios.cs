using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase que representa el concepto de entidad de negocio para la entidad de repositorio de usuarios.
    /// </summary>
    [DataContract]
    public class MelvatiaRepositorioUsuarios : MelvatiaEntidad, IRepositorioUsuarios
    {
        #region Miembros de IRepositorioUsuarios

        /// <summary>
        /// Obtiene o establece la propiedad "codigoRepositorio".
        /// </summary>
        [DataMember]
        public virtual int codigoRepositorio { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "direccionRepositorio".
        /// </summary>
        [DataMember]
        public virtual string direccionRepositorio { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "estadoRepositario".
        /// </summary>
        [DataMember]
        public virtual Object estadoRepositario { get; set; }
        #endregion

        #region Propiedades Adicionales MELVATIALdap

        /// <summary>
        /// Obtiene o establece la propiedad "clave".
        /// </summary>
        [DataMember]
        public virtual string clave { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "usuario".
        /// </summary>
        [DataMember]
        public virtual string usuario { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Nombre".
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Conexion".
        /// </summary>
        public string Conexion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "MapeoIdentificacion".
        /// </summary>
        public string MapeoIdentificacion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "MapeoNombreCompleto".
        /// </summary>
        public string MapeoNombreCompleto { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "MapeoCorreo".
        /// </summary>
        public string MapeoCorreo { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Usuario".
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Clave".
        /// </summary>
        public string Clave { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "Filtro".
        /// </summary>
        public string Filtro { get; set; }

        #endregion
    }
}
