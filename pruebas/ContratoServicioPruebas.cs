/*
 * Sends entities through a DataContractSerializer round trip, writing to memory and reading back,
 * as a service contract would. The tests check that the parts built from name setters survive the
 * trip, along with lists and the log part. The notification test also checks that a base-class
 * message object and a same-named string on the subclass travel separately.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Enviar una entidad por el contrato del servicio</para>
    /// </summary>
    public class ContratoServicioPruebas
    {
        /// <summary>
        /// The serializer is built for the static type T, so the write and the read use the same
        /// contract.
        /// </summary>
        private static T Enviar<T>(T entidad)
        {
            var serializador = new DataContractSerializer(typeof(T));

            using (var flujo = new MemoryStream())
            {
                serializador.WriteObject(flujo, entidad);
                // The stream is rewound after writing; without this, ReadObject would start at the
                // end and find no data.
                flujo.Position = 0;
                return (T)serializador.ReadObject(flujo);
            }
        }

        [Fact]
        public void NotificacionLlegaConSistemaUsuarioTipoYMensaje()
        {
            // Notification's own Mensaje is a string. The cast reaches the MelvatiaEntidad member
            // of the same name, which holds a MelvatiaMensaje object, so the test sets and checks
            // both.
            var notificacion = new MelvatiaNotificacion { NombreSistema = "Planillas", NombreUsuario = "Ana Pérez", NombreTipoNotificacion = "Correo", Mensaje = "Su clave vence mañana" };
            ((MelvatiaEntidad)notificacion).Mensaje = new MelvatiaMensaje { Codigo = TiposMensaje.ERROR_PERMISOS, Descripcion = "Sin permisos" };

            var copia = Enviar(notificacion);

            Assert.Equal("Planillas", Assert.IsType<MelvatiaSistema>(copia.Sistema).NombreSistema);
            Assert.Equal("Ana Pérez", Assert.IsType<MelvatiaUsuario>(copia.Usuario).NombreCompletoUsuario);
            Assert.Equal("Correo", copia.NombreTipoNotificacion);
            Assert.Equal("Su clave vence mañana", copia.Mensaje);
            var mensaje = Assert.IsType<MelvatiaMensaje>(((MelvatiaEntidad)copia).Mensaje);
            Assert.Equal(TiposMensaje.ERROR_PERMISOS, mensaje.Codigo);
            Assert.Equal("Sin permisos", mensaje.Descripcion);
        }

        [Fact]
        public void SistemaLlegaConSusPartesSerializadas()
        {
            var sistema = new MelvatiaSistema { NombreSistema = "Planillas", NombreTipo = "Web", NombreEntidad = "MELVATIA" };
            sistema.ServiciosMensajeria = new List<MelvatiaServicioMensajeria> { new MelvatiaServicioMensajeria { Servidor = "127.0.0.1", NombreOperador = "Kölbi" } };
            sistema.Bitacora = new MelvatiaBitacora { Aplicacion = "Planillas", Maquina = "localhost" };

            var copia = Enviar(sistema);

            Assert.Equal("Planillas", copia.NombreSistema);
            Assert.Equal("Web", Assert.IsType<MelvatiaValorCatalogo>(copia.TipoSistema).NombreCatalogo);
            Assert.Equal("MELVATIA", Assert.IsType<MelvatiaEntidades>(copia.Entidad).Nombre);
            Assert.Equal("127.0.0.1", Assert.Single(copia.ServiciosMensajeria).Servidor);
            Assert.Equal("localhost", Assert.IsType<MelvatiaBitacora>(copia.Bitacora).Maquina);
        }
    }
}
