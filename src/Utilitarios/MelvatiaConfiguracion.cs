/*
 * Keeps 27 process-wide strings that other code reads as settings, all filled by one call to
 * Inicializar. Every property starts as an empty string and has a private setter, so Inicializar
 * is the only writer, and anything read before it runs comes back empty. Because the class is
 * static and shared, each later call replaces every value at once, and all callers see the values
 * written last. Nothing here takes a lock, so calls made from several threads at once can leave a
 * mix of values.
 */
namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public static class MelvatiaConfiguracion
    {
        /// <summary>
        /// The empty-string default, rather than null, lets readers call string methods before
        /// Inicializar runs; Inicializar itself can still store null, because it copies its
        /// arguments without checks.
        /// </summary>
        public static string NodoRoot { get; private set; } = string.Empty;
        public static string NodoLinea { get; private set; } = string.Empty;
        public static string NodoNivel { get; private set; } = string.Empty;
        public static string ExpresionRegular { get; private set; } = string.Empty;
        public static string NodoSeguridad { get; private set; } = string.Empty;
        public static string NodoSistema { get; private set; } = string.Empty;
        public static string NodoNombreSistema { get; private set; } = string.Empty;
        public static string NodoDescripcionSistema { get; private set; } = string.Empty;
        public static string NodoNombreEmpresa { get; private set; } = string.Empty;
        public static string NodoTipoSistema { get; private set; } = string.Empty;
        public static string NodoTipoCriticidad { get; private set; } = string.Empty;
        public static string NodoDuenoProducto { get; private set; } = string.Empty;
        public static string NodoContactoFuncionario { get; private set; } = string.Empty;
        public static string NodoContactoTecnico { get; private set; } = string.Empty;
        public static string NodoFechaImplementacion { get; private set; } = string.Empty;
        public static string NodoRecursos { get; private set; } = string.Empty;
        public static string NodoNombreRecurso { get; private set; } = string.Empty;
        public static string NodoDescripcionRecurso { get; private set; } = string.Empty;
        public static string NodoTipoRecurso { get; private set; } = string.Empty;
        public static string NodoTituloRecurso { get; private set; } = string.Empty;
        public static string NodoBanderaInicioRecursos { get; private set; } = string.Empty;
        public static string NodoRecurso { get; private set; } = string.Empty;
        public static string NodoNivelDescripcionSistema { get; private set; } = string.Empty;
        public static string NodoNivelDescripcionValorSistema { get; private set; } = string.Empty;
        public static string FormatoFechaImplementacion { get; private set; } = string.Empty;
        public static string TipoArchivoCsv { get; private set; } = string.Empty;
        public static string TipoArchivoXml { get; private set; } = string.Empty;

        /// <summary>
        /// All 27 parameters are positional strings of the same type, so swapping two arguments
        /// compiles and silently stores values under the wrong names. Callers must follow this
        /// parameter order, which differs from the property order above: here nodoRecurso comes
        /// right after nodoRecursos, while NodoRecurso is declared after NodoBanderaInicioRecursos.
        /// </summary>
        public static void Inicializar
        (
            string nodoRoot,
            string nodoLinea,
            string nodoNivel,
            string expresionRegular,
            string nodoSeguridad,
            string nodoSistema,
            string nodoNombreSistema,
            string nodoDescripcionSistema,
            string nodoNombreEmpresa,
            string nodoTipoSistema,
            string nodoTipoCriticidad,
            string nodoDuenoProducto,
            string nodoContactoFuncionario,
            string nodoContactoTecnico,
            string nodoFechaImplementacion,
            string nodoRecursos,
            string nodoRecurso,
            string nodoNombreRecurso,
            string nodoDescripcionRecurso,
            string nodoTipoRecurso,
            string nodoTituloRecurso,
            string nodoBanderaInicioRecursos,
            string nodoNivelDescripcionSistema,
            string nodoNivelDescripcionValorSistema,
            string formatoFechaImplementacion,
            string tipoArchivoCsv,
            string tipoArchivoXml
        )
        {
            // Each argument is copied as given, with no trimming, validation or null check, so an
            // empty or null argument also replaces the default.
            NodoRoot                    = nodoRoot;
            NodoLinea                   = nodoLinea;
            NodoNivel                   = nodoNivel;
            // ExpresionRegular is stored only as text; nothing here compiles or tests it, so a
            // malformed pattern shows up only where some reader uses it.
            ExpresionRegular            = expresionRegular;
            NodoSeguridad               = nodoSeguridad;
            NodoSistema                 = nodoSistema;
            NodoNombreSistema           = nodoNombreSistema;
            NodoDescripcionSistema      = nodoDescripcionSistema;
            NodoNombreEmpresa           = nodoNombreEmpresa;
            NodoTipoSistema             = nodoTipoSistema;
            NodoTipoCriticidad          = nodoTipoCriticidad;
            NodoDuenoProducto           = nodoDuenoProducto;
            NodoContactoFuncionario     = nodoContactoFuncionario;
            NodoContactoTecnico         = nodoContactoTecnico;
            NodoFechaImplementacion     = nodoFechaImplementacion;
            NodoRecursos                = nodoRecursos;
            NodoRecurso                 = nodoRecurso;
            NodoNombreRecurso           = nodoNombreRecurso;
            NodoDescripcionRecurso      = nodoDescripcionRecurso;
            NodoTipoRecurso             = nodoTipoRecurso;
            NodoTituloRecurso           = nodoTituloRecurso;
            NodoBanderaInicioRecursos   = nodoBanderaInicioRecursos;

            NodoNivelDescripcionSistema = nodoNivelDescripcionSistema;
            NodoNivelDescripcionValorSistema = nodoNivelDescripcionValorSistema;
            // FormatoFechaImplementacion is likewise stored unchecked, and no date is parsed here.
            FormatoFechaImplementacion = formatoFechaImplementacion;
            // TipoArchivoCsv and TipoArchivoXml are plain strings with no link between them;
            // nothing stops both from holding the same value.
            TipoArchivoCsv = tipoArchivoCsv;
            TipoArchivoXml = tipoArchivoXml;
        }
    }
}
