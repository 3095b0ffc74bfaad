using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    /// <summary>
    /// <para>Descripción: Expresión regular para una propiedad de fecha: la fecha se compara como dd/MM/yyyy, sin la hora</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class ExpresionRegularFechaAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// <para>Descripción: Constructor</para>
        /// </summary>
        /// <param name="patron">Expresión regular que debe cumplir la fecha</param>
        public ExpresionRegularFechaAttribute(string patron) : base(patron)
        {
        }

        /// <summary>
        /// <para>Descripción: Valida la fecha escrita como dd/MM/yyyy contra la expresión regular</para>
        /// </summary>
        /// <param name="value">Valor de la propiedad</param>
        /// <returns>Verdadero si el valor cumple la expresión regular</returns>
        public override bool IsValid(object value)
        {
            // A DateTime is written with invariant culture so the slashes are literal and the time
            // is dropped; for example, 5 March 2024 14:30 becomes "05/03/2024". Any other value,
            // including null, goes to the base check unchanged.
            return base.IsValid(value is DateTime fecha ? fecha.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : value);
        }
    }
}
