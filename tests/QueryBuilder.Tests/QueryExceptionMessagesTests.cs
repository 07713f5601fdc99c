/*
 * Checks that GetMessage reports the innermost exception's message after a fixed prefix, and gives
 * its own text when that inner exception is a timeout.
 */
using System;
using QueryBuilder.Utilidades;
using Xunit;

namespace QueryBuilder.Tests
{
    public class QueryExceptionMessagesTests
    {
        [Fact]
        public void MuestraElMensajeMasInternoYUnTextoPropioParaElTiempoDeEspera()
        {
            // The outer message must not appear in the result; only the inner one follows the
            // prefix.
            var envuelta = new Exception("Error externo", new InvalidCastException("Unknown column 'x'"));
            Assert.Equal("Error al ejecutar la consulta: Unknown column 'x'", QueryExceptionMessages.GetMessage(envuelta));

            var tiempo = new Exception("Fallo", new TimeoutException("Timeout expired"));
            // Only the start is checked, so the rest of the timeout text may change.
            Assert.StartsWith("La consulta excedió el tiempo de espera", QueryExceptionMessages.GetMessage(tiempo));
        }
    }
}
