/*
 * Checks that parts typed as interfaces travel as XML text and come back as the same concrete
 * class. MelvatiaAsistenteSerializacion turns an interface value into a string and back. Each
 * entity also has ...Serializado properties: reading one gives the XML of a part, and setting one
 * on a new entity rebuilds that part. A test copies these strings from one entity to another.
 * Empty, unreadable or mismatched text gives null when read back, but the test expects a value
 * that cannot be written to throw, not to return empty text.
 */
using System.Collections.Generic;
using System.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Llevar un miembro de tipo interfaz como texto XML y recuperar la misma clase</para>
    /// </summary>
    public class SerializacionXmlPruebas
    {
        [Fact]
        public void SistemaVuelveConSuTipoEntidadYServicios()
        {
            var sistema = new MelvatiaSistema { NombreSistema = "Planillas", CodigoSistema = 7, NombreTipo = "Web", NombreEntidad = "MELVATIA" };
            sistema.ServiciosMensajeria = new List<MelvatiaServicioMensajeria>
            {
                new MelvatiaServicioMensajeria { IdServicio = 1, Servidor = "127.0.0.1", DireccionTon = Utilitarios.DireccionTON.Nacional },
                new MelvatiaServicioMensajeria { IdServicio = 2, Servidor = "127.0.0.2" }
            };

            var xml = MelvatiaAsistenteSerializacion<ISistema>.XmlSerialize(sistema);
            var copia = Assert.IsType<MelvatiaSistema>(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(xml));

            Assert.Equal("Planillas", copia.NombreSistema);
            Assert.Equal(7, copia.CodigoSistema);
            Assert.Equal("Web", Assert.IsType<MelvatiaValorCatalogo>(copia.TipoSistema).NombreCatalogo);
            Assert.Equal("MELVATIA", Assert.IsType<MelvatiaEntidades>(copia.Entidad).Nombre);
            // Order is kept in the list, and an enum value set on only the first service survives.
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, copia.ServiciosMensajeria.Select(s => s.Servidor));
            Assert.Equal(Utilitarios.DireccionTON.Nacional, copia.ServiciosMensajeria[0].DireccionTon);
        }

        [Fact]
        public void UsuarioRecuperaSusRolesYSistemas()
        {
            var usuario = new MelvatiaUsuario
            {
                Roles = new List<MelvatiaRol> { new MelvatiaRol { CodigoRol = 1, NombreRol = "Auditor" }, new MelvatiaRol { CodigoRol = 2, NombreRol = "Operador" } },
                Sistemas = new List<MelvatiaSistema> { new MelvatiaSistema { NombreSistema = "Planillas" } }
            };

            // Only the serialized strings are copied, so the roles and systems on the copy can
            // come only from parsing that text.
            var copia = new MelvatiaUsuario { RolesSerializado = usuario.RolesSerializado, SistemasSerializado = usuario.SistemasSerializado };

            Assert.Equal(new[] { "Auditor", "Operador" }, copia.Roles.Select(r => r.NombreRol));
            Assert.Equal("Planillas", copia.Sistemas.Single().NombreSistema);
        }

        [Fact]
        public void RolRecuperaSusUsuariosYPerfiles()
        {
            var rol = new MelvatiaRol
            {
                Usuarios = new List<MelvatiaUsuario> { new MelvatiaUsuario { IdentificacionUsuario = "aperez" }, new MelvatiaUsuario { IdentificacionUsuario = "bmora" } },
                Perfiles = new List<MelvatiaPerfil> { new MelvatiaPerfil { NombrePerfil = "Consulta", Sistema = new MelvatiaSistema { NombreSistema = "Planillas" } } }
            };

            var copia = new MelvatiaRol { UsuariosSerializado = rol.UsuariosSerializado, PerfilesSerializado = rol.PerfilesSerializado };

            // Each user in the list is checked as a MelvatiaUsuario, so the concrete class comes
            // back for elements of an interface-typed list too.
            Assert.Equal(new[] { "aperez", "bmora" }, copia.Usuarios.Select(u => Assert.IsType<MelvatiaUsuario>(u).IdentificacionUsuario));
            Assert.Equal("Planillas", copia.Perfiles.Single().Sistema.NombreSistema);
        }

        [Fact]
        public void RecursoRecuperaPadreHijosYTipo()
        {
            var recurso = new MelvatiaRecurso
            {
                RecursoPadre = new MelvatiaRecurso { CodigoRecurso = 1 },
                listaOrdenRecursos = new List<MelvatiaRecurso> { new MelvatiaRecurso { CodigoRecurso = 2 } },
                Recursos = new MelvatiaRecurso[] { new MelvatiaRecurso { CodigoRecurso = 3 } }
            };
            // TipoRecurso exists on a new resource without being set, so its name can be written
            // at once.
            recurso.TipoRecurso.NombreCatalogo = "Menú";

            var copia = new MelvatiaRecurso
            {
                RecursoPadreSerializado = recurso.RecursoPadreSerializado,
                listaOrdenRecursosSerializado = recurso.listaOrdenRecursosSerializado,
                RecursosSerializado = recurso.RecursosSerializado,
                TipoRecursoSerializado = recurso.TipoRecursoSerializado
            };

            // The parent comes back from RecursoPadreSerializado, and CodigoRecursoPadre reads its
            // code as 1.
            Assert.Equal(1, copia.CodigoRecursoPadre);
            Assert.Equal(2, copia.listaOrdenRecursos.Single().CodigoRecurso);
            Assert.Equal(3, copia.Recursos.Single().CodigoRecurso);
            Assert.Equal("Menú", copia.TipoRecurso.NombreCatalogo);
        }

        [Fact]
        public void ValorCatalogoYEntidadRecuperanSusPartes()
        {
            var valor = new MelvatiaValorCatalogo
            {
                TipoParametro = new MelvatiaValorCatalogo(false) { NombreCatalogo = "Catálogo" },
                ValoresCatalogo = new List<MelvatiaValorCatalogo> { new MelvatiaValorCatalogo(false) { Valor = "CR" } }
            };
            // ValorPadre is the parent a parameterless MelvatiaValorCatalogo creates, so its name
            // is set in place.
            valor.ValorPadre.NombreCatalogo = "Países";
            var entidad = new MelvatiaEntidades
            {
                Padre = new MelvatiaEntidades { Nombre = "Raíz" },
                TipoEntidad = new MelvatiaValorCatalogo(false) { NombreCatalogo = "Pública" },
                Bitacora = new MelvatiaBitacora { Aplicacion = "Planillas", Usuario = 5 }
            };

            var copiaValor = new MelvatiaValorCatalogo
            {
                TipoParametroSerializado = valor.TipoParametroSerializado,
                ValorPadreSerializado = valor.ValorPadreSerializado,
                ValoresCatalogoSerializado = valor.ValoresCatalogoSerializado
            };
            // The lowercase tipoEntidadesSerializado is the name under which the entity type
            // travels, and NombreTipo on the copy reads it back.
            var copiaEntidad = new MelvatiaEntidades
            {
                PadreEntidadesSerializado = entidad.PadreEntidadesSerializado,
                tipoEntidadesSerializado = entidad.tipoEntidadesSerializado,
                BitacoraSerializado = entidad.BitacoraSerializado
            };

            Assert.Equal("Catálogo", copiaValor.TipoParametro.NombreCatalogo);
            Assert.Equal("Países", copiaValor.ValorPadre.NombreCatalogo);
            Assert.Equal("CR", copiaValor.ValoresCatalogo.Single().Valor);
            Assert.Equal("Raíz", copiaEntidad.NombrePadre);
            Assert.Equal("Pública", copiaEntidad.NombreTipo);
            Assert.Equal(5, Assert.IsType<MelvatiaBitacora>(copiaEntidad.Bitacora).Usuario);
        }

        [Fact]
        public void TextoVacioIlegibleODeOtroTipoNoDaNada()
        {
            var usuario = MelvatiaAsistenteSerializacion<IUsuario>.XmlSerialize(new MelvatiaUsuario { IdentificacionUsuario = "aperez" });

            // Empty, null and non-XML text all give null, and none of them throws.
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(""));
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(null));
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize("no es XML"));
            // Well-formed XML that names the class is still not enough; the test expects null for
            // it.
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize("<MelvatiaSistema />"));
            // A user's XML read as ISistema gives null rather than a wrongly typed object.
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(usuario));
            // Serializing null gives null, not an empty string.
            Assert.Null(MelvatiaAsistenteSerializacion<ISistema>.XmlSerialize(null));
        }

        [Fact]
        public void ObjetoQueNoSePuedeEscribirNoDaTextoVacio()
        {
            var recursos = new List<IRecurso> { new MelvatiaRecurso { CodigoRecurso = 4 } };

            // A list of interfaces cannot be written, and the test expects an exception instead of
            // an empty or null string.
            Assert.ThrowsAny<System.Exception>(() => MelvatiaAsistenteSerializacion<IList<IRecurso>>.XmlSerialize(recursos));
        }

        [Fact]
        public void DeserealizarYObtenerXmlUsanLaClaseDada()
        {
            var rol = new MelvatiaRol { NombreRol = "Auditor" };

            var xml = MelvatiaAsistenteSerializacion<IRol>.ObtenerXmlConSerializadorXml(rol);
            // Deserealizar takes the target class explicitly and reads from an XElement, so this
            // path does not depend on a type name stored in the text.
            var copia = MelvatiaAsistenteSerializacion<IRol>.Deserealizar(typeof(MelvatiaRol), System.Xml.Linq.XElement.Parse(xml));

            // ObtenerXmlConSerializadorXml writes the concrete class name as the root, not the
            // interface.
            Assert.StartsWith("<MelvatiaRol", xml);
            Assert.Equal("Auditor", Assert.IsType<MelvatiaRol>(copia).NombreRol);
        }
    }
}
