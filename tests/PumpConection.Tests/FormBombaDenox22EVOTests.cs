/*
 * Tests the EVO limits by running the shared FormBombaDenox22Tests helpers on FormBombaDenox22EVO,
 * with a fresh bench for each case. Performance passes from 9 bar (9.0 passes, 8.99 fails). Dosing
 * quantity passes from 126 to 154 (125 and 155 fail). The dosing clock runs only from 9 bar (9.0
 * runs, 8.9 does not).
 */
using System;
using Xunit;
using static PumpConection.Tests.FormBombaDenox22Tests;

namespace PumpConection.Tests
{
    /// <summary>
    /// The EVO's own limits; its jobs run with FormBombaDenox22's in FormBombaDenox22Tests.
    /// </summary>
    public class FormBombaDenox22EVOTests
    {
        static FormBombaDenox22EVOTests()
        {
            Properties.Settings.Default["Language"] = "PTBR";
        }

        [Fact]
        public void Limites_do_EVO_desempenho_de_9_e_dosagem_de_126_a_154_com_relogio_a_partir_de_9_bar()
        {
            // Performance pressure, dosing pressure, quantity, the two verdicts.
            foreach (var caso in new[] { Tuple.Create("9.0", "9.0", 126, "APROVADO", "APROVADO"), Tuple.Create("8.99", "8.9", 154, "REPROVADO", "APROVADO"), Tuple.Create("9.6", "9.3", 125, "APROVADO", "REPROVADO"), Tuple.Create("9.6", "9.3", 155, "APROVADO", "REPROVADO") })
                NaBancada(typeof(FormBombaDenox22EVO), (form, bancada) =>
                {
                    Iniciar(form, bancada, "BTN_TesteDesempenho");
                    Enviar(form, bancada, "[AD6:" + caso.Item1 + "]");
                    Assert.Equal(caso.Item4, Veredito(Fim(form, bancada)));

                    Iniciar(form, bancada, "BTN_TesteDosagemAlta");
                    Enviar(form, bancada, "[AD6:" + caso.Item2 + "]");
                    // The expected clock state is worked out from the sent pressure; parsing with
                    // the invariant culture reads "8.9" with a decimal point whatever the
                    // machine's culture is.
                    Assert.Equal(float.Parse(caso.Item2, System.Globalization.CultureInfo.InvariantCulture) >= 9, form.Campo<TestTimer>("ClockDosagem").Ticking);
                    // The quantity is given to the closing dialog, and the dosing verdict depends
                    // on it alone, not on the pressure.
                    Assert.Equal(caso.Item5, Veredito(Fim(form, bancada, Responder(caso.Item3))));
                });
        }
    }
}
