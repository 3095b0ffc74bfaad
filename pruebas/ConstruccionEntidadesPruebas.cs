/*
 * Checks that entities create the parts they depend on, so their name setters and getters work
 * without a null check by the caller. A parameterless MelvatiaValorCatalogo comes with a parent
 * value whose own parent is null, which stops the chain after one level. When a part is set to
 * null explicitly, the test expects its name getters to return "" and its name setters to do
 * nothing. One exception appears on transactions and notifications: there the test expects the
 * name setters to create the part again.
 */
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Construir una entidad con sus partes listas</para>
    /// </summary>
    public class ConstruccionEntidadesPruebas
    {
        [Fact]
        public void SistemaNuevoTraeTipoYEntidad()
        {
            var sistema = new MelvatiaSistema { NombreTipo = "Web", NombreEntidad = "MELVATIA" };

            Assert.IsType<MelvatiaValorCatalogo>(sistema.TipoSistema);
            Assert.IsType<MelvatiaEntidades>(sistema.Entidad);
            Assert.Equal("Web", sistema.TipoSistema.NombreCatalogo);
            Assert.Equal("MELVATIA", sistema.Entidad.Nombre);
            Assert.Equal("Web", sistema.NombreTipo);
            Assert.Equal("MELVATIA", sistema.NombreEntidad);
        }

        [Fact]
        public void ValorCatalogoNuevoTraeUnPadreSinPadre()
        {
            var valor = new MelvatiaValorCatalogo();

            var padre = Assert.IsType<MelvatiaValorCatalogo>(valor.ValorPadre);
            Assert.Null(padre.ValorPadre);
            // The same one-level parent also appears inside a catalogue value that a user owns.
            Assert.IsType<MelvatiaValorCatalogo>(new MelvatiaUsuario().TipoUsuario.ValorPadre);
        }

        [Fact]
        public void LosSettersCreanLaParteQueFalta()
        {
            // Setting only the system name or only the system code on a resource must create
            // Sistema and write through to it.
            var recurso = new MelvatiaRecurso { NombreSistema = "Planillas" };
            Assert.IsType<MelvatiaSistema>(recurso.Sistema);
            Assert.Equal("Planillas", recurso.Sistema.NombreSistema);
            recurso = new MelvatiaRecurso { CodigoSistema = 7 };
            Assert.Equal(7, recurso.Sistema.CodigoSistema);

            // On a pending message, Codigo lands in the user's mobile phone, while Mensaje and
            // IndEnviando land in the notification's text and send flag.
            var pendiente = new MelvatiaMensajePendienteEnviar { Codigo = "8888-8888", Mensaje = "Su clave vence mañana", IndEnviando = true };
            Assert.IsType<MelvatiaUsuario>(pendiente.Usuario);
            Assert.Equal("8888-8888", pendiente.Usuario.TelefonoCelularUsuario);
            Assert.IsType<MelvatiaNotificacion>(pendiente.Notificacion);
            Assert.Equal("Su clave vence mañana", pendiente.Notificacion.Mensaje);
            Assert.True(pendiente.Notificacion.IndicadorEnvio);

            var transaccion = new MelvatiaTransaccion { Recurso = null, Usuario = null };
            transaccion.NombreObjeto = "Usuarios";
            transaccion.NombreUsuario = "Ana Pérez";
            transaccion.IdentificadorUsuario = "aperez";
            Assert.Equal("Usuarios", Assert.IsType<MelvatiaRecurso>(transaccion.Recurso).TituloRecurso);
            Assert.Equal("Ana Pérez", transaccion.Usuario.NombreCompletoUsuario);
            Assert.Equal("aperez", transaccion.Usuario.IdentificacionUsuario);

            var notificacion = new MelvatiaNotificacion { Sistema = null, Usuario = null, NombreSistema = "Planillas", NombreUsuario = "Ana Pérez" };
            Assert.Equal("Planillas", Assert.IsType<MelvatiaSistema>(notificacion.Sistema).NombreSistema);
            Assert.Equal("Ana Pérez", Assert.IsType<MelvatiaUsuario>(notificacion.Usuario).NombreCompletoUsuario);

            // A group and a messaging service also create their parameters or operator catalogue
            // value on first write.
            var grupo = new MelvatiaGrupoAutenticacion { NomParametrosAutenticacion = "Estrictos" };
            Assert.Equal("Estrictos", Assert.IsType<MelvatiaParametrosAutenticacion>(grupo.Parametros).NombreParametros);

            var servicio = new MelvatiaServicioMensajeria { NombreOperador = "Kölbi" };
            Assert.Equal("Kölbi", Assert.IsType<MelvatiaValorCatalogo>(servicio.Operador).NombreCatalogo);
        }

        [Fact]
        public void SinParteLosNombresSonVacios()
        {
            // After the parts are nulled, the name setters have nowhere to write, and the getters
            // return "" rather than null.
            var sistema = new MelvatiaSistema { TipoSistema = null, Entidad = null, NombreTipo = "Web", NombreEntidad = "MELVATIA" };
            Assert.Equal("", sistema.NombreTipo);
            Assert.Equal("", sistema.NombreEntidad);

            // A new MelvatiaEntidades has no parent or type part, so the names given in the
            // initializer are dropped.
            var entidades = new MelvatiaEntidades { NombrePadre = "Raíz", NombreTipo = "Pública" };
            Assert.Equal("", entidades.NombrePadre);
            Assert.Equal("", entidades.NombreTipo);
            // A new resource has no parent, so the parent code is null rather than 0.
            Assert.Null(new MelvatiaRecurso().CodigoRecursoPadre);
        }

        [Fact]
        public void LosNombresSeLeenAtravesDeLaParte()
        {
            var entidades = new MelvatiaEntidades
            {
                Padre = new MelvatiaEntidades { Nombre = "Raíz" },
                TipoEntidad = new MelvatiaValorCatalogo(false) { NombreCatalogo = "Pública" }
            };
            Assert.Equal("Raíz", entidades.NombrePadre);
            Assert.Equal("Pública", entidades.NombreTipo);

            // CodigoSistemaRol joins the system code and the role code with a pipe: 7 and 3 give
            // "7|3".
            Assert.Equal("7|3", new MelvatiaRol { CodigoSistema = 7, CodigoRol = 3 }.CodigoSistemaRol);
            Assert.Equal(4, new MelvatiaRecurso { RecursoPadre = new MelvatiaRecurso { CodigoRecurso = 4 } }.CodigoRecursoPadre);
        }
    }
}
