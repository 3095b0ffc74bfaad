using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.ManejadorDependencias
{
    /// <summary>
    /// <para>Descripción: Contenedor de tipos de la librería, entrega la clase que implementa cada interfaz</para>
    /// </summary>
    public static class ContenedorTipos
    {
        #region " Atributos "

        /// <summary>
        /// <para>Descripción: Relación de cada interfaz con la creación de la clase que la implementa</para>
        /// </summary>
        private static readonly Dictionary<Type, Func<object>> Implementaciones = new Dictionary<Type, Func<object>>
        {
            // El constructor sin parámetros pide al contenedor su ValorPadre: este no lo pide
            { typeof(IValorCatalogo), () => new MelvatiaValorCatalogo(false) },
            { typeof(ISistema), () => new MelvatiaSistema() },
            { typeof(IUsuario), () => new MelvatiaUsuario() },
            { typeof(IRecurso), () => new MelvatiaRecurso() },
            { typeof(IEntidades), () => new MelvatiaEntidades() },
            { typeof(IParametrosAutenticacion), () => new MelvatiaParametrosAutenticacion() },
            { typeof(INotificacion), () => new MelvatiaNotificacion() },
            { typeof(IRepositorioUsuarios), () => new MelvatiaRepositorioUsuarios() }
        };

        #endregion

        #region " Métodos "

        /// <summary>
        /// <para>Descripción: Obtiene una nueva instancia del tipo solicitado</para>
        /// </summary>
        /// <typeparam name="T">Interfaz o clase solicitada</typeparam>
        /// <returns>Nueva instancia de la clase que implementa la interfaz, o de la clase misma</returns>
        public static T ObtenerInstancia<T>()
        {
            Func<object> crear;

            return Implementaciones.TryGetValue(typeof(T), out crear) ? (T)crear() : Activator.CreateInstance<T>();
        }

        #endregion
    }
}
