using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase que representa el concepto de entidad de negocio para la entidad de Transacción.
    /// </summary>
    [DataContract]
    public class MelvatiaTransaccion : MelvatiaEntidad, ITransaccion
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MelvatiaTransaccion" />
        /// </summary>
        public MelvatiaTransaccion()
        {
            // Recurso and Usuario are data members, so DataContractSerializer, which does not run
            // this constructor, fills them from the message. These defaults apply only to objects
            // built in code.
            Recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
            Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
        }

        /// <summary>
        /// Obtiene o establece la propiedad Formato.
        /// </summary>
        public string Formato { get; set; }

        /// <summary>
        /// Enumeración con las acciones posibles de la transacción.
        /// </summary>
        public enum ACCIONES
        {
            /// <summary>
            /// La Acción es agregar.
            /// </summary>
            AGREGAR = 0,

            /// <summary>
            /// La acción es modificar.
            /// </summary>
            MODIFICAR,

            /// <summary>
            /// La acción es eliminar.
            /// </summary>
            ELIMINAR,

            /// <summary>
            /// La acción es consultar.
            /// </summary>
            CONSULTAR,

            /// <summary>
            /// La Acción es exportar.
            /// </summary>
            EXPORTAR
        };

        #region Miembros de ITransaccion
        /// <summary>
        /// Obtiene o establece la propiedad CodigoTransaccion.
        /// </summary>
        [DataMember]
        public int? CodigoTransaccion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad Sistema.
        /// </summary>
        [DataMember]
        public MelvatiaSistema Sistema { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad Usuario.
        /// </summary>
        [DataMember]
        public IUsuario Usuario { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad FechaRegistro.
        /// </summary>
        [DataMember]
        public DateTime? FechaRegistro { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad ConsecutivoTransaccion.
        /// </summary>
        [DataMember]
        public string ConsecutivoTransaccion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad TipoAccion.
        /// </summary>
        [DataMember]
        public int? TipoAccion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad Operacion.
        /// </summary>
        [DataMember]
        public string Operacion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad TramaDetalle.
        /// </summary>
        [DataMember]
        public string TramaDetalle { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad DireccionIP.
        /// </summary>
        [DataMember]
        public string DireccionIP { get; set; }
        #endregion
        #region Propiedades no utilitarias
        /// <summary>
        /// Obtiene o establece la propiedad "Recurso".
        /// </summary>
        [DataMember]
        public IRecurso Recurso { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreObjeto".
        /// </summary>
        [DataMember]
        public string NombreObjeto
        {
            // Alias for Recurso.TituloRecurso with no separate field, so reading or writing one
            // changes the other. Returns "" when no resource is attached.
            get
            {
                return Recurso != null ? Recurso.TituloRecurso : "";
            }

            set
            {
                if (Recurso != null)
                {
                    Recurso.TituloRecurso = value;
                }
                else
                {
                    // Creates the resource on demand. Recurso sorts after NombreObjeto, so during
                    // DataContract deserialization the Recurso read afterward replaces this
                    // instance, and its title is the one kept.
                    Recurso = ContenedorTipos.ObtenerInstancia<IRecurso>();
                    Recurso.TituloRecurso = value;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreUsuario".
        /// </summary>
        [DataMember]
        public string NombreUsuario
        {
            // Alias for Usuario.NombreCompletoUsuario. Returns "" when no user is attached.
            get
            {
                return Usuario != null ? Usuario.NombreCompletoUsuario : "";
            }

            set
            {
                if (Usuario != null)
                {
                    Usuario.NombreCompletoUsuario = value;
                }
                else
                {
                    // IdentificadorUsuario and NombreUsuario both sort before Usuario, so during
                    // deserialization the Usuario read afterward replaces the instance created
                    // here. In code, whichever of these two setters runs first creates the user,
                    // and the other reuses it.
                    Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                    Usuario.NombreCompletoUsuario = value;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "IdentificadorUsuario".
        /// </summary>
        [DataMember]
        public string IdentificadorUsuario
        {
            get
            {
                // Alias for Usuario.IdentificacionUsuario, the field MelvatiaUsuario uses for
                // equality and hashing.
                return Usuario != null ? Usuario.IdentificacionUsuario : "";
            }

            set
            {
                if (Usuario != null)
                {
                    Usuario.IdentificacionUsuario = value;
                }
                else
                {
                    Usuario = ContenedorTipos.ObtenerInstancia<IUsuario>();
                    Usuario.IdentificacionUsuario = value;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreAccion".
        /// </summary>
        [DataMember]
        public string NombreAccion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "NombreOperacion".
        /// </summary>
        [DataMember]
        public string NombreOperacion { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "FechaInicio".
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha de Inicio no tiene el formato correcto.")]
        public DateTime? FechaInicio { get; set; }

        /// <summary>
        /// Obtiene o establece la propiedad "FechaFinal".
        /// </summary>
        [DataMember]
        [ExpresionRegularFecha(@"^(([0-2]\d|[3][0-1])\/([0]\d|[1][0-2])\/\d{4})$", ErrorMessage = "El campo Fecha Final no tiene el formato correcto.")]
        public DateTime? FechaFinal { get; set; }
        #endregion
    }
}
