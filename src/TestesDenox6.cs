/*
 * Supplies the results of seven named tests for a report. Test names and pass criteria are fixed,
 * measured values come from four settable properties, and the status text is built from two flag
 * arrays. SetRealizacao and SetAprovacao must be called before the status getters, because both
 * flag arrays start empty and GetAprovacao reads testesRealizados at every index of
 * testesAprovados.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PumpConection
{
    public class TestesDenox6: ResultadosRelatorio
    {
        public string valoresDesempenho { get; set; }
        public string valoresVariacaoPressao { get; set; }
        public string valoresDosagem { get; set; }
        public string valorUDST { get; set; }

        /// <summary>
        /// Both arrays start empty, so the status getters return empty arrays until the setters
        /// replace them. The setters keep a reference to the caller's array, not a copy.
        /// </summary>
        private bool[] testesRealizados = new bool[] {};
        private bool[] testesAprovados = new bool[] { };

        public override string[] GetAprovacao()
        {
            List<string> ret = new List<string>();
            // idx lists test positions that always show "--" whatever their flags. It is empty, so
            // only tests that were not performed show "--".
            int[] idx = new int[] { };
            for (int i = 0; i < testesAprovados.Length; i++)
            {
                // testesRealizados must be at least as long as testesAprovados, or this throws
                // IndexOutOfRangeException. For example, realizados {true,false} with aprovados
                // {false,true} yields {"Não","--"}.
                bool excNT = !testesRealizados[i];
                foreach (int id in idx)
                    excNT |= (i == id);
                string apr = testesAprovados[i] ? "Sim" : "Não";
                ret.Add(excNT ? "--" : apr);
            }
            return ret.ToArray();
        }

        public override string[] GetObsTable()
        {
            return new string[] { "", "", "", "", "", "", "" };
        }

        public override string[] GetParametros()
        {
            return new string[] { "Atingiu 3 bar de pressão ?", "Pressão > 9 bar", "Pressão Inicial >= 9 bar, Diferença de Pressão <= 10 %", "O Injetor pulsou ?", "A válvula foi acionada ?", "Valor Injetado entre 180 mL e 220 mL", "Dif. Press. >= 0.25 bar" + Environment.NewLine + "Press. Max >= 9.0f bar" + Environment.NewLine + "Press. Final <= 0 bar" };
        }

        public override string[] GetRealizacao()
        {
            List<string> ret = new List<string>();
            for (int i = 0; i < testesRealizados.Length; i++)
            {
                ret.Add(testesRealizados[i] ? "Realizado" : "Não Realizado");
            }
            return ret.ToArray();
        }

        public override string[] GetTestes()
        {
            return new string[] { "Escorva Bomba", "Desempenho", "Variação de Pressão", "Injetor", "Válvula 4x2", "Dosagem", "UDST" };
        }

        public override string[] GetValores()
        {
            // Tests with no measured value show "--". The four properties fill positions 1, 2, 5
            // and 6, lining up with the names in GetTestes.
            return new string[] { "--", valoresDesempenho, valoresVariacaoPressao, "--", "--", valoresDosagem, valorUDST };
        }

        public override void SetAprovacao(bool[] testes)
        {
            testesAprovados = testes;
        }

        public override void SetRealizacao(bool[] testes)
        {
            testesRealizados = testes;
        }
    }
}
