/*
 * Holds a message code and its description for data-contract transport, and turns any TiposMensaje
 * code into a fixed Spanish text for the user. parseoErrorCodigo reads neither Codigo nor
 * Descripcion, so its result depends only on its arguments and one instance can translate any
 * code. The three optional integers reach the output only in the password-history and
 * password-length cases, and every other case ignores them. Codes without a case of their own,
 * including integers cast to TiposMensaje outside the defined names, get the generic
 * internal-error text from the default branch.
 */
using MELVATIA.Seguridad.Entidades.Interfaces;
using System.Runtime.Serialization;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// Clase MelvatiaMensaje ( Colección de Mensajes).
    /// </summary>
    [DataContract]
    public class MelvatiaMensaje : MelvatiaEntidad, IMensaje
    {
        #region propiedades

        /// <summary>
        /// The message code carried in the contract; parseoErrorCodigo takes its code as an
        /// argument and does not read this property.
        /// </summary>
        [DataMember]
        public TiposMensaje Codigo { get; set; }

        /// <summary>
        /// The message text carried in the contract; nothing in this class assigns it, so it stays
        /// null until a caller sets it.
        /// </summary>
        [DataMember]
        public string Descripcion { get; set; }

        #endregion

        #region métodos

        /// <summary>
        /// Obtiene el mensaje asociado al código enviado por parámetro.
        /// </summary>
        /// <param name="codigoError">El código del mensaje.</param>
        /// <param name="numeroClaves">El número de claves.</param>
        /// <param name="minimo">Longitud mínima de la clave</param>
        /// <param name="maximo">Longitud máxima de la clave</param>
        /// <returns>Retorna la descripción del código.</returns>
        public string parseoErrorCodigo(TiposMensaje codigoError, int numeroClaves = 0, int minimo = 0, int maximo = 0)
        {
            // Every path through the switch overwrites this value, the default branch included, so
            // the method never returns this initial empty string.
            string resultadoCodigo = string.Empty;

            // A pure lookup: each case assigns one literal, or one literal joined with an
            // argument, and then breaks, so the same arguments always give the same text.
            switch (codigoError)
            {
                // No argument is inserted here or in any case other than the password-history and
                // the two password-length cases below.
                case TiposMensaje.EXITOSO:
                    resultadoCodigo = "Transacción realizada con éxito.";
                    break;
                case TiposMensaje.ERROR_PERMISOS:
                    resultadoCodigo = "Usted no tiene permisos para realizar la acción.";
                    break;
                case TiposMensaje.ERROR_TIPO_CATALAGO:
                    resultadoCodigo = "Solo se pueden agregar Valores de Catálogo de tipo Catálogo.";
                    break;
                // Yields a confirmation question rather than an error, and the text is identical
                // to the one for MENSAJE_ADVERTENCIA_BORRADO_MASIVO, so the two codes cannot be
                // told apart from the output alone.
                case TiposMensaje.MENSAJE_ADVERTENCIA_ELIMINAR_ITEM:
                    resultadoCodigo = "¿Seguro que desea eliminar el o los Registros?";
                    break;
                case TiposMensaje.SINREGISTROS:
                    resultadoCodigo = "Sin registros que mostrar.";
                    break;
                case TiposMensaje.COPIARRECURSOS:
                    resultadoCodigo = "Solo un usuario Administrador de Seguridad  o Administrador del Sistema puede Copiar Recursos.";
                    break;
                // Each file-handling code from here to TIPO_ARCHIVO ends by telling the user to
                // try another file or try later, or to contact the administrator, so its text can
                // be shown without extra guidance.
                case TiposMensaje.ARCHIVO_NULO:
                    resultadoCodigo = "El archivo es nulo. Por favor intente con otro archivo o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.CARGA_SISTEMA:
                    resultadoCodigo = "Ha ocurrido un error al cargar el archivo. Por favor intente mas tarde o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.CONVERTIR_ARCHIVO:
                    resultadoCodigo = "Ha ocurrido un error al convertir el archivo. Por favor intente mas tarde o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.VALIDACION_ESQUEMA:
                    resultadoCodigo = "El archivo no cumple con el esquema definido. Por favor intente con otro archivo  o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.TIPO_ARCHIVO:
                    resultadoCodigo = "La extensión del archivo es inválida. Por favor intente con otro archivo  o comuniquese con el administrador del sistema.";
                    break;
                // Returns exactly the same text as the default branch, so this code and an
                // unmapped code look identical to the user.
                case TiposMensaje.INICIALIZAR_CONFIGURACION:
                    resultadoCodigo = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.";
                    break;
                // Same wording as the default branch, except that it has no final period.
                case TiposMensaje.ELEMENTO_RAIZ:
                    resultadoCodigo = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema";
                    break;
                case TiposMensaje.DAR_FORMATO:
                    resultadoCodigo = "Ha ocurrido un error al dar formato al documento. Por favor intente mas tarde  o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.CARGAR_DATOS_SISTEMA:
                    resultadoCodigo = "Ha ocurrido un error al cargar los datos del sistema. Por favor intente mas tarde  o comuniquese con el administrador del sistema.";
                    break;
                case TiposMensaje.EMPRESA_NO_EXISTE:
                    resultadoCodigo = "La empresa no existe en el catálogo de empresas.";
                    break;
                case TiposMensaje.CARGAR_BASE_DATOS:
                    resultadoCodigo = "Error al cargar la información de los recursos. Por favor intente mas tarde  o comuniquese con el administrador del sistema.";
                    break;
                // Each duplicate-value code from here to ERROR_NOMBRE_SISTEMA_EXISTENTE names the
                // field that collided (user identification, e-mail or system name), so the user
                // can tell which value to change.
                case TiposMensaje.ERROR_USUARIO_EXISTENTE:
                    resultadoCodigo = "Ya existe un usuario con la misma identificación de usuario.";
                    break;
                case TiposMensaje.ERROR_CORREO_EXISTENTE:
                    resultadoCodigo = "Ya existe un usuario con el mismo correo electrónico.";
                    break;
                case TiposMensaje.ERROR_NOMBRE_SISTEMA_EXISTENTE:
                    resultadoCodigo = "Ya existe un sistema con el mismo nombre.";
                    break;
                case TiposMensaje.ERROR_TIPO_CATALOGO_BORRAR:
                    resultadoCodigo = "Solo es posible eliminar los registros que estén vigentes actualmente y sean de tipo Catálogo.";
                    break;
                case TiposMensaje.ERROR_TIPO_CATALOGO_ACTUALIZAR:
                    resultadoCodigo = "Solo es posible actualizar los registros que estén vigentes actualmente y sean de tipo Parámetro General o Catálogo.";
                    break;
                // This and each later delete-blocked code names the kind of related data that
                // prevents the delete: components, catalogs, entity records, authentication
                // groups, users, roles, profiles, log entries or systems.
                case TiposMensaje.ERROR_DEPENDENCIA_COMP_SISTEMAS:
                    resultadoCodigo = "No se puede eliminar debido a la dependencia de otros componentes de este sistema.";
                    break;
                case TiposMensaje.ERROR_DEPENDENCIAS_CATALOGOS:
                    resultadoCodigo = "No se puede eliminar debido a la dependencia de otros Catálogos.";
                    break;
                case TiposMensaje.ERROR_USUARIO_NO_ACTIVO:
                    resultadoCodigo = "El usuario no se encuentra activo o no se encuentra relacionado a un perfil activo de la aplicación.";
                    break;
                case TiposMensaje.ERROR_CLAVE_INCORRECTA:
                    resultadoCodigo = "La clave proporcionada es incorrecta.";
                    break;
                case TiposMensaje.ERROR_USUARIO_BLOQUEADO:
                    // The literal contains a \n escape, so the text splits onto two lines wherever
                    // the output honors newlines.
                    resultadoCodigo =
                        "El usuario está bloqueado por superar la cantidad de intentos permitidos en la clave\n o por criterio del administrador.";
                    break;
                case TiposMensaje.ERROR_NO_EXISTE_CORREO:
                    resultadoCodigo = "El usuario indicado no tiene correo electrónico asignado.";
                    break;
                // Unlike ERROR_USUARIO_BLOQUEADO, this text gives no cause for the lock and only
                // refers the user to the administrator.
                case TiposMensaje.ERROR_USUARIO_BLOQUEADO_RC:
                    resultadoCodigo = "El usuario se encuentra bloqueado. Comuníquese con el Administrador del Sistema.";
                    break;
                case TiposMensaje.ERROR_USUARIO_NO_EXISTE:
                    resultadoCodigo = "El usuario indicado no es un usuario registrado en el sistema.";
                    break;
                case TiposMensaje.ERROR_ITEM_NO_SELECCIONADO:
                    resultadoCodigo = "Debe seleccionar un Registro para realizar la acción.";
                    break;
                case TiposMensaje.ERROR_REGISTROS_ASOCIADOS_ENTIDAD:
                    resultadoCodigo = "No se puede eliminar debido a la dependencia de otros registros asociados a esta Entidad";
                    break;
                case TiposMensaje.ERROR_PARAMETROS_ASOCIADOS:
                    resultadoCodigo = "No se puede eliminar debido a que existen grupos de autenticación asociados.";
                    break;
                case TiposMensaje.ERROR_GRUPOS_ASOCIADOS:
                    resultadoCodigo = "No se puede eliminar debido a que existen usuarios asociados al grupo de autenticación.";
                    break;
                case TiposMensaje.ERROR_ACTIVE_DIRECTORY:
                    resultadoCodigo = "Error en la autenticación. Comuníquese con el administrador del sistema.";
                    break;
                case TiposMensaje.ERROR_RECUPERAR_CLAVE_ACTIVE_DIRECTORY:
                    resultadoCodigo = "Por motivos de seguridad, la contraseña no puede ser recuperada. Comuníquese con el administrador del sistema.";
                    break;
                case TiposMensaje.ERROR_USUARIOS_ASOCIADOS:
                    resultadoCodigo = "No se puede eliminar debido a que existen usuarios asociados al rol.";
                    break;
                case TiposMensaje.ERROR_ROLES_ASOCIADOS:
                    resultadoCodigo = "No se puede eliminar debido a que existen roles asociados al perfil.";
                    break;
                case TiposMensaje.ERROR_RECURSO_ASOCIADO_PERFILES:
                    resultadoCodigo = "No se puede eliminar un recurso que esta asociado a un perfil.";
                    break;
                case TiposMensaje.ERROR_RECURSO_ASOCIADO_BITACORA:
                    resultadoCodigo = "No se puede eliminar un recurso que esta asociado a una bitácora.";
                    break;
                case TiposMensaje.ERROR_USUARIO_ASOCIADO_BITACORA:
                    resultadoCodigo = "No se puede eliminar un usuario que esta asociado a una bitácora.";
                    break;
                case TiposMensaje.ERROR_USUARIO_ACTIVE_DIRECTORY_EXISTENTE:
                    resultadoCodigo = "Ya existe un usuario con el mismo usuario de Active Directory.";
                    break;
                case TiposMensaje.ERROR_USUARIO_MODIFICAR_NOMBRE:
                    resultadoCodigo =
                        "No se puede modificar el usuario ya que existe otro usuario con este nombre de usuario.";
                    break;
                case TiposMensaje.ERROR_USUARIO_MODIFICAR_CLAVE_IGUAL_ACTUAL:
                    resultadoCodigo = "No se puede modificar la clave ya que la nueva clave no puede ser igual a la actual.";
                    break;
                case TiposMensaje.ERROR_USUARIO_MODIFICAR_CLAVE_IGUAL_HISTORICO:
                    // This is the only case that uses numeroClaves, and the value is appended as
                    // given with no range check. For example, 5 yields "...diferente a las últimas
                    // 5 claves.", and the default of 0 yields "...las últimas 0 claves."
                    resultadoCodigo = "No se puede modificar la clave ya que su clave debe ser diferente a las últimas "
                        + numeroClaves + " claves.";
                    break;
                case TiposMensaje.ERROR_USUARIO_MODIFICAR_CLAVE_NO_CORRESPONDE:
                    resultadoCodigo = " No se puede cambiar la clave ya que la clave actual no corresponde.";
                    break;
                case TiposMensaje.ERROR_ENTIDAD_INACTIVA:
                    resultadoCodigo = " No se puede realizar la acción debido a que la entidad no se encuentra activa.";
                    break;
                case TiposMensaje.ERROR_SELECCIONAR_CERTIFICADO:
                    resultadoCodigo = "Debe seleccionar un certificado de autenticación.";
                    break;
                case TiposMensaje.ERROR_CERTIFICADO_NO_PERTENECE_USUARIO:
                    resultadoCodigo = "El certificado de autenticación seleccionado no pertenece a un usuario registrado";
                    break;
                case TiposMensaje.ERROR_CERTIFICADO_NO_VALIDO:
                    resultadoCodigo = "El certificado de autenticación no es válido";
                    break;
                case TiposMensaje.ERROR_CARGA_CERTIFICADOS:
                    resultadoCodigo = "No se pudo validar el certificado porque no se pudo cargar alguno de los certificados de la CA de SINPE.";
                    break;
                // Each certificate code from here to ERROR_CER_REVOCADO_CRL returns a short
                // statement of the result, with no advice on what to do next.
                case TiposMensaje.ERROR_CER_REVOCADO:
                    resultadoCodigo = "El certificado ha sido revocado.";
                    break;
                case TiposMensaje.ERROR_CER_DESCONOCIDO:
                    resultadoCodigo = "Certificado desconocido.";
                    break;
                case TiposMensaje.ERROR_CER_INVALIDO:
                    resultadoCodigo = "Certificado inválido.";
                    break;
                case TiposMensaje.ERROR_AD_USR_PASS:
                    resultadoCodigo = "El usuario o la contraseña de Active Directory son incorrectos.";
                    break;
                case TiposMensaje.ERROR_VALIDACION_CER:
                    resultadoCodigo = "Error al validar el certificado.";
                    break;
                case TiposMensaje.ERROR_CER_REVOCADO_CRL:
                    resultadoCodigo = "El certificado ha sido revocado por CRL.";
                    break;
                // ERROR_SIN_SMARTCARD and ERROR_SIN_LECTOR phrase the result as an instruction to
                // the user instead of as a description of an error.
                case TiposMensaje.ERROR_SIN_SMARTCARD:
                    resultadoCodigo = "Inserte una SmartCard.";
                    break;
                case TiposMensaje.ERROR_SIN_LECTOR:
                    resultadoCodigo = "Inserte un lector de SmartCard.";
                    break;
                case TiposMensaje.ERROR_CLAVE_REQUERIDA:
                    resultadoCodigo = "La clave es requerida.";
                    break;
                case TiposMensaje.ERROR_ACTUALIZAR_SELECCION_MULTIPLE:
                    resultadoCodigo = " Seleccione solo un registro para realizar la actualización.";
                    break;
                case TiposMensaje.ERROR_PIN_INCORRECTO:
                    resultadoCodigo = "Error al validar el PIN.";
                    break;
                case TiposMensaje.MENSAJE_ADVERTENCIA_BORRADO_MASIVO:
                    resultadoCodigo = "¿Seguro que desea eliminar el o los Registros?";
                    break;
                case TiposMensaje.CLAVE_INCORRECTA_LONG_MINIMA:
                    // Only minimo is used here, so with minimo 8 the text ends "...longitud mínima
                    // de: 8 caracteres". maximo and numeroClaves are ignored, and leaving minimo
                    // at its default prints 0.
                    resultadoCodigo = "Clave incorrecta. La clave debe tener una longitud mínima de: " + minimo + " caracteres";
                    break;
                case TiposMensaje.CLAVE_INCORRECTA_LONG_MAXIMA:
                    // Mirrors the minimum-length case using maximo: for example, maximo 20 gives
                    // "...longitud máxima de: 20 caracteres".
                    resultadoCodigo = "Clave incorrecta. La clave debe tener una longitud máxima de: " + maximo + " caracteres";
                    break;
                case TiposMensaje.CLAVE_INCORRECTA_VOCALES:
                    resultadoCodigo = "Clave incorrecta. La clave no debe contener vocales";
                    break;
                case TiposMensaje.CLAVE_INCORRECTA_NUMEROS:
                    resultadoCodigo = "Clave incorrecta. La clave no debe contener números";
                    break;
                case TiposMensaje.ERROR_AD_USR_BLOQUEADO:
                    resultadoCodigo = "Su usuario de Active Directory se encuentra bloqueado. Comuníquese con el administrador del sistema.";
                    break;
                case TiposMensaje.ERROR_Servicio_Asociado:
                    resultadoCodigo = "No se puede eliminar debido a que existen sistemas asociados al servicio de mensajería.";
                    break;
                // This label has no statements of its own, so ERROR_Usuario_Invalido_Para_Sistemas
                // falls through and returns the same e-mail-failure text as ERROR_ENVIOCORREO. C#
                // permits this stacking only because the label is empty.
                case TiposMensaje.ERROR_Usuario_Invalido_Para_Sistemas:
                case TiposMensaje.ERROR_ENVIOCORREO:
                    resultadoCodigo = "El usuario se  agrego correctamente pero ha ocurrido un error al enviar el correo electrónico, intente más tarde, o comuníquese con el administrador del sistema";
                    break;
                case TiposMensaje.ERROR_NOMBRE_CATALOGO_EXISTE:
                    resultadoCodigo = "Ya existe un catálogo con el mismo nombre.";
                    break;
                case TiposMensaje.ERROR_PERFIL_DUPLICADO:
                    resultadoCodigo = "Ya existe un perfil con el mismo nombre";
                    break;
                case TiposMensaje.ERROR_ROL_DUPLICADO:
                    resultadoCodigo = "Ya existe un rol con el mismo nombre";
                    break;
                // Text for a resource copy that cannot proceed because the target system already
                // has log or error entries. COPIARRECURSOS above gives the permission-related text
                // for the same operation.
                case TiposMensaje.ERROR_RECURSO_BITACORA:
                    resultadoCodigo = "Los recursos del sistema destino ya tienen transacciones de bitácora y/o errores asociados. No se puede realizar el proceso de copia de recursos.";
                    break;
                // Catches every enum member without its own case and any out-of-range integer cast
                // to TiposMensaje, so an unknown code never throws or returns an empty string.
                default:
                    resultadoCodigo = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.";
                    break;
            }
            // Single exit point: the result is a literal, except in the three cases that
            // concatenate an argument, which return a newly built string.
            return resultadoCodigo;
        }

        #endregion 
    }
}
