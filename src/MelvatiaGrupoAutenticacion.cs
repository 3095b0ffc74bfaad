using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Entidad para los grupos de autenticación</para>
    /// </summary>
    [Serializable]
    [DataContract]
    public class MelvatiaGrupoAutenticacion : MelvatiaEntidad, IGrupoAutenticacion
    {
        #region " Overrides "

        /// <summary>
        /// Returns the group name as is, so this is null until NomGrupoAutenticacion is set and
        /// callers that display or concatenate it must allow for null.
        /// </summary>
        public override string ToString()
        {
            return NomGrupoAutenticacion;
        }

        #endregion

        #region " DataMember "

        /// <summary>
        /// <para>Descripción: Identificador de la entidad asociada al grupo de autenticación</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Entidad es requerido.")]
        public int? CodEntidad { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el identificador del grupo de autenticación</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? CodGrupoAutenticacion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el consecutivo del grupo de autenticación</para>
        /// </summary>
        [DataMember]
        public string ConsecutivoGrupoAutenticacion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre del grupo de autenticación</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Nombre es requerido.")]
        public string NomGrupoAutenticacion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el identificador del tipo de autenticación</para>
        /// </summary>
        [DataMember]
        public int? CodTipoAutenticacion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre del tipo de autenticación</para>
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Tipo Autenticación es requerido.")]
        public string NomTipoAutenticacion { get; set; }

        /// <summary>
        /// Required only checks that an object is present; setting NomParametrosAutenticacion alone
        /// also satisfies it, because that setter creates the object when missing.
        /// </summary>
        [DataMember]
        [Required(ErrorMessage = "El campo Parámetros de autenticación es requerido.")]
        public IParametrosAutenticacion Parametros { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre de los parámetros de autenticación</para>
        /// </summary>
        [DataMember]
        public string NomParametrosAutenticacion
        {
            get
            {
                // A missing parameters object reads as an empty name, so this getter never returns
                // null on that path; NombreParametros itself may still be null.
                if (this.Parametros != null)
                {
                    return this.Parametros.NombreParametros;
                }
                else
                {
                    return "";
                }
            }
            // Parametros is also a data member, so on deserialization the one applied last decides
            // the final object. With the serializer's default alphabetical member order,
            // Parametros is applied after this property and replaces any instance created here.
            set
            {
                // Writes through to the shared parameters object, so the name changes for every
                // holder of that same instance.
                if (this.Parametros != null)
                {
                    this.Parametros.NombreParametros = value;
                } else
                {
                    // Creates the parameters object from the type container on first write. This
                    // relies on IParametrosAutenticacion being registered there.
                    this.Parametros = ContenedorTipos.ObtenerInstancia<IParametrosAutenticacion>();
                    // Must run after the instance is created; assigning before it would
                    // dereference a null Parametros.
                    this.Parametros.NombreParametros = value;
                }
            }
        }

        /// <summary>
        /// <para>Descripción: Indica el identificador del parámetro de seguridad</para>
        /// </summary>
        [DataMember]
        public int? CodParametrosSeguridad { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el nombre del directorio activo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Nombre AD es requerido.")]
        public string NombreDirectorioActivo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la conexión del directorio activo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Conexión AD es requerido.")]
        public string ConexionDirectorioActivo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el mapeo de identificación</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Mapeo Identificación es requerido.")]
        public string MapeoIdentificacion { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el mapeo de nombre completo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Nombre Completo es requerido.")]
        public string MapeoNombreCompleto { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el mapeo de correo </para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Mapeo Correo es requerido.")]
        public string MapeoCorreo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el usuario del directorio activo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Usuario es requerido.")]
        public string UsuarioDirectorioActivo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica la contraseña del directorio activo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Clave es requerido.")]
        public string ClaveDirectorioActivo { get; set; }

        /// <summary>
        /// <para>Descripción: Indica el filtro para el directorio activo</para>
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Required(ErrorMessage = "El campo Filtro es requerido.")]
        public string FiltroDirectorioActivo { get; set; }

        #endregion
    }
}
