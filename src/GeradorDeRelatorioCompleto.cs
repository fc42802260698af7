/*
 * Stores the header data and test flags for a pump test report, decides pass or fail for each pump
 * model's tests, and lays the report out as a MigraDoc document. Callers fill the strings and
 * flags through the public properties, which write the Rel_ fields. They then call the evaluator
 * methods for the model under test; each one writes its verdict into a shared field such as
 * CircArAprov, DosagemAprov or DesempenhoAprov. Finally they call a GerarRelatorio wrapper with a
 * model key. CreateDocument reads the same Rel_ fields and verdict fields to build an A4 page, and
 * Clean_Rel resets the inputs between tests.
 */
using System;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;

namespace PumpConection
{
    partial class GeradorDeRelatorioCompleto
    {
        /// <summary>
        /// Loads the "Language" entry from the application settings into ActualLanguage, replacing
        /// whatever value was there before.
        /// </summary>
        private void GetLanguage()
        {
            // The indexer returns object, so this direct cast throws InvalidCastException if the
            // setting holds anything other than a string; a null setting stays null.
            ActualLanguage = (string)PumpConection.Properties.Settings.Default["Language"];
        }

        public bool AprovacaoUDST { get; set; }

        /// <summary>
        /// This and the following properties only pass values through to the Rel_ fields.
        /// CreateDocument reads those fields directly, so a value set here appears in the next
        /// document built, and Clean_Rel empties the same fields.
        /// </summary>
        public string Nome_Cliente
        {
            get
            {
                return Rel_Nome_Cliente;
            }
            set
            {
                Rel_Nome_Cliente = value;
            }
        }
        public string Bomba
        {
            get
            {
                return Rel_Bomba;
            }
            set
            {
                Rel_Bomba = value;
            }
        }
        public string Nome_Tecnico
        {
            get
            {
                return Rel_Nome_Tecnico;
            }
            set
            {
                Rel_Nome_Tecnico = value;
            }
        }
        public string FalhaAlegada
        {
            get
            {
                return Rel_FalhaAlegada;
            }
            set
            {
                Rel_FalhaAlegada = value;
            }
        }
        public string InicioTeste
        {
            get
            {
                return Rel_InicioTeste;
            }
            set
            {
                Rel_InicioTeste = value;
            }
        }
        public string Ordem
        {
            get
            {
                return Rel_Ordem;
            }
            set
            {
                Rel_Ordem = value;
            }
        }
        public string Placa
        {
            get
            {
                return Rel_Placa;
            }
            set
            {
                Rel_Placa = value;
            }
        }
        public string Peca
        {
            get
            {
                return Rel_Peca;
            }
            set
            {
                Rel_Peca = value;
            }
        }
        public string Serial
        {
            get
            {
                return Rel_Serial;
            }
            set
            {
                Rel_Serial = value;
            }
        }
        public bool TesteIdent
        {
            get
            {
                return Rel_TesteIdent;
            }
            set
            {
                Rel_TesteIdent = value;
            }
        }
        public bool TesteFalhas
        {
            get
            {
                return Rel_TesteFalhas;
            }
            set
            {
                Rel_TesteFalhas = value;
            }
        }
        public bool TesteSensores
        {
            get
            {
                return Rel_TesteSensores;
            }
            set
            {
                Rel_TesteSensores = value;
            }
        }
        public bool TesteCircAr
        {
            get
            {
                return Rel_TesteCircAr;
            }
            set
            {
                Rel_TesteCircAr = value;
            }
        }
        public bool TesteEscSist
        {
            get
            {
                return Rel_TesteEscSist;
            }
            set
            {
                Rel_TesteEscSist = value;
            }
        }
        public bool TesteEscBom
        {
            get
            {
                return Rel_TesteEscBom;
            }
            set
            {
                Rel_TesteEscBom = value;
            }
        }
        public bool TesteDesemp
        {
            get
            {
                return Rel_TesteDesemp;
            }
            set
            {
                Rel_TesteDesemp = value;
            }
        }
        public bool TesteIdentMotor
        {
            get
            {
                return Rel_TesteIdentMotor;
            }
            set
            {
                Rel_TesteIdentMotor = value;
            }
        }
        public bool TesteDrenagem
        {
            get
            {
                return Rel_TesteDrenagem;
            }
            set
            {
                Rel_TesteDrenagem = value;
            }
        }
        public bool TesteDosagem
        {
            get
            {
                return Rel_TesteDosagem;
            }
            set
            {
                Rel_TesteDosagem = value;
            }
        }
        public bool TestePreparacao
        {
            get
            {
                return Rel_TestePreparacao;
            }
            set
            {
                Rel_TestePreparacao = value;
            }
        }
        public bool TesteValvAr
        {
            get
            {
                return Rel_TesteValvAr;
            }
            set
            {
                Rel_TesteValvAr = value;
            }
        }
        public bool TesteBomba
        {
            get
            {
                return Rel_TesteBomba;
            }
            set
            {
                Rel_TesteBomba = value;
            }
        }
        public bool TesteInjetor
        {
            get
            {
                return Rel_TesteInjetor;
            }
            set
            {
                Rel_TesteInjetor = value;
            }
        }
        public bool TesteVarPress
        {
            get
            {
                return Rel_TesteVarPress;
            }
            set
            {
                Rel_TesteVarPress = value;
            }
        }
        public bool TestePurga
        {
            get
            {
                return Rel_TestePurga;
            }
            set
            {
                Rel_TestePurga = value;
            }
        }
        public bool TesteDosagemFH4
        {
            get
            {
                return Rel_TesteDosagemFH4;
            }
            set
            {
                Rel_TesteDosagemFH4 = value;
            }
        }
        /// <summary>
        /// The property is named TesteValv4x21 but reads and writes Rel_TesteValv4x2, the field
        /// that Clean_Rel resets.
        /// </summary>
        public bool TesteValv4x21
        {
            get
            {
                return Rel_TesteValv4x2;
            }
            set
            {
                Rel_TesteValv4x2 = value;
            }
        }
        public bool TesteDosagem12V
        {
            get
            {
                return Rel_TesteDosagem12V;
            }
            set
            {
                Rel_TesteDosagem12V = value;
            }
        }
        public bool TesteDosagem24V
        {
            get
            {
                return Rel_TesteDosagem24V;
            }
            set
            {
                Rel_TesteDosagem24V = value;
            }
        }
        /// <summary>
        /// Backs Rel_CheckCircuito, which is a separate field from CheckCircuito, the field written
        /// by CheckCentralLorveNia2 and MF3CheckCentral.
        /// </summary>
        public bool TesteCheckCircuito
        {
            get
            {
                return Rel_CheckCircuito;
            }
            set
            {
                Rel_CheckCircuito = value;
            }
        }


        /// <summary>
        /// Judges the air circuit test from the 80-step valve samples alone. It averages the second
        /// half of the readings taken before and after, then requires both averages to fall inside
        /// their windows. The result is stored in CircArAprov, which CreateDocument shows in the
        /// air circuit row.
        /// </summary>
        public bool CircArMAN(float[] Valv20Pre, float[] Valv40Pre,
                      float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float val80mpa = 0;
            float val80mpa2 = 0;
            int centraliza = 0;

            // The average starts at index Length/2, so an odd-length array includes its middle
            // sample; with 5 readings, indices 2, 3 and 4 are summed and divided by 3.
            centraliza = Valv80Pre.Length / 2;
            for (int d = (Valv80Pre.Length / 2); d < Valv80Pre.Length; d++)
                val80mpa += Valv80Pre[d];

            // The divisor is an int, but the sum is a float, so an empty array gives 0/0 = NaN
            // instead of an exception. NaN fails every comparison below, so the test is reported
            // as failed.
            val80mpa /= (Valv80Pre.Length - centraliza);

            centraliza = Valv80Pos.Length / 2;
            for (int d = (Valv80Pos.Length / 2); d < Valv80Pos.Length; d++)
                val80mpa2 += Valv80Pos[d];

            val80mpa2 /= (Valv80Pos.Length - centraliza);

            // Both windows are inclusive: the pre average must be between 7 and 8 and the post
            // average between 3.19 and 3.8. For example, averages of 7.5 and 3.5 pass, while 8.1
            // and 3.5 fail.
            CircArAprov = ((val80mpa >= 7) && (val80mpa <= 8) && (val80mpa2 >= 3.19) && (val80mpa2 <= 3.8)) ? true : false;

            return CircArAprov;
        }

        /// <summary>
        /// Priming passes when Press is at least 3 and below 60; 60 itself fails. Corr and Rot do
        /// not affect the result.
        /// </summary>
        public bool EscorvaMAN(float Corr, float Rot, float Press)
        {
            EscBomba = (Press >= 3) && (Press < 60) ? true : false;
            return EscBomba;
        }

        /// <summary>
        /// Only a lower bound of 1.6 applies here. The IXRANO and DAF variants also cap the
        /// difference at 15.
        /// </summary>
        public bool DesempenhoMAN(float Corr, float Rot, float Press, float DifPress)
        {
            DesempenhoAprov = (DifPress >= 1.6) ? true : false;
            return DesempenhoAprov;
        }

        public bool DosagemMAN(float Corr, float Rot, float Press, float ValInj)
        {
            // Both bounds are exclusive: 144.5 fails and 145 passes, while 195.5 fails and 195
            // passes.
            DosagemAprov = ((ValInj > 144.5) && (ValInj < 195.5)) ? true : false;
            return DosagemAprov;
        }

        /// <summary>
        /// Uses the same limits as CircArMAN, but for an odd length it leaves the middle sample out
        /// of the average.
        /// </summary>
        public bool CircArIXRANO(float[] Valv20Pre, float[] Valv40Pre,
              float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float val80mpa = 0;
            float val80mpa2 = 0;

            // For an even length n the loop starts at n/2. For an odd length it starts at (n+1)/2,
            // one past the middle sample.
            for (int d = ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2); d < Valv80Pre.Length; d++) val80mpa += Valv80Pre[d];
            // The divisor equals the number of samples summed: n/2 for an even n, and (n+1)/2 - 1
            // for an odd n. With 5 samples, indices 3 and 4 are summed and divided by 2. With a
            // single sample nothing is summed, so 0/0 gives NaN and the test fails.
            val80mpa = (Valv80Pre.Length % 2) == 0 ? (val80mpa / ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2)) : (val80mpa / ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2 - 1));
            for (int d = ((Valv80Pos.Length % 2) == 0 ? (Valv80Pos.Length / 2) : (Valv80Pos.Length + 1) / 2); d < Valv80Pos.Length; d++) val80mpa2 += Valv80Pos[d];
            // Applies the same second-half average to the post readings, written here without the
            // nested repeat of the parity test.
            val80mpa2 = (Valv80Pos.Length % 2) == 0 ? (val80mpa2 / (Valv80Pos.Length / 2)) : (val80mpa2 / ((Valv80Pos.Length + 1) / 2 - 1));
            CircArAprov = ((val80mpa >= 7) && (val80mpa <= 8) && (val80mpa2 >= 3.19) && (val80mpa2 <= 3.8)) ? true : false;

            return CircArAprov;
        }
        public bool EscorvaIXRANO(float Corr, float Rot, float Press)
        {
            EscBomba = (Press >= 3) && (Press < 60) ? true : false;
            return EscBomba;
        }
        public bool DesempenhoIXRANO(float Corr, float Rot, float Press, float DifPress)
        {
            // Both bounds are inclusive, so DifPress values of 1.6 and 15 pass, while 15.1 fails.
            DesempenhoAprov = (DifPress <= 15.0f && DifPress >= 1.6f) ? true : false;
            return DesempenhoAprov;
        }
        public bool DosagemIXRANO(float Corr, float Rot, float Press, float ValInj)
        {
            // Uses the same exclusive 144.5 to 195.5 window as the MAN and DAF dosage checks.
            DosagemAprov = ((ValInj > 144.5) && (ValInj < 195.5)) ? true : false;
            return DosagemAprov;
        }

        /// <summary>
        /// Identical averaging and limits to CircArIXRANO.
        /// </summary>
        public bool CircArDenox11DAF(float[] Valv20Pre, float[] Valv40Pre,
             float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float val80mpa = 0;
            float val80mpa2 = 0;

            for (int d = ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2); d < Valv80Pre.Length; d++) val80mpa += Valv80Pre[d];
            val80mpa = (Valv80Pre.Length % 2) == 0 ? (val80mpa / ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2)) : (val80mpa / ((Valv80Pre.Length % 2) == 0 ? (Valv80Pre.Length / 2) : (Valv80Pre.Length + 1) / 2 - 1));
            for (int d = ((Valv80Pos.Length % 2) == 0 ? (Valv80Pos.Length / 2) : (Valv80Pos.Length + 1) / 2); d < Valv80Pos.Length; d++) val80mpa2 += Valv80Pos[d];
            val80mpa2 = (Valv80Pos.Length % 2) == 0 ? (val80mpa2 / (Valv80Pos.Length / 2)) : (val80mpa2 / ((Valv80Pos.Length + 1) / 2 - 1));
            CircArAprov = ((val80mpa >= 7) && (val80mpa <= 8) && (val80mpa2 >= 3.19) && (val80mpa2 <= 3.8)) ? true : false;

            return CircArAprov;
        }
        public bool EscorvaDenox11DAF(float Corr, float Rot, float Press)
        {
            // Uses the same priming window as EscorvaMAN: Press from 3 up to, but not including,
            // 60.
            EscBomba = (Press >= 3) && (Press < 60) ? true : false;
            return EscBomba;
        }
        public bool DesempenhoDenox11DAF(float Corr, float Rot, float Press, float DifPress)
        {
            DesempenhoAprov = (DifPress <= 15.0f && DifPress >= 1.6f) ? true : false;
            return DesempenhoAprov;
        }
        public bool DosagemDenox11DAF(float Corr, float Rot, float Press, float ValInj)
        {

            DosagemAprov = ((ValInj > 144.5) && (ValInj < 195.5)) ? true : false;
            return DosagemAprov;
        }

        public bool DesempenhoMF2(float Corr, float Rot, float Press)
        {

            // Both pressure and speed must be in range, and all bounds are inclusive: Press 9.2 to
            // 10.2 and Rot 950 to 1250. For example, Press 9.5 with Rot 1300 fails.
            DesempenhoAprov = ((Press >= 9.2f && Press <= 10.2f) && (Rot <= 1250 && Rot >= 950)) ? true : false;
            return DesempenhoAprov;
        }

        public bool DosagemMF2(float Corr, float Rot, float Press, float ValInj)
        {

            // The window is inclusive, so exactly 110 and exactly 140 both pass.
            DosagemAprov = ((ValInj >= 110) && (ValInj <= 140)) ? true : false;
            return DosagemAprov;
        }

        public bool DosagemEmitec(float Corr, float Rot, float Press, float ValInj)
        {
            // Inclusive window from 160 to 240.
            DosagemAprov = ((ValInj >= 160) && (ValInj <= 240)) ? true : false;
            return DosagemAprov;
        }

        public bool DosagemBluetec(float Corr, float Rot, float Press, float ValInj)
        {
            // Inclusive window from 400 to 500.
            DosagemAprov = ((ValInj >= 400) && (ValInj <= 500)) ? true : false;
            return DosagemAprov;
        }

        public bool VarPressDenox21Iveco(float Press, float PressDif)
        {

            // Press needs at least 4.8, and PressDif must lie strictly between -10 and 10. A
            // difference of exactly 10 fails here, although VarPressDenox22 accepts it.
            VarPress = (Press >= 4.8f && PressDif < 10f && PressDif > -10f) ? true : false;
            return VarPress;
        }

        public bool DosagemDenox21Iveco(float Press, float ValInj)
        {

            // Both bounds are exclusive, from 93.5 to 126.5.
            DosagemAprov = (ValInj > 93.5f && ValInj < 126.5f) ? true : false;
            return DosagemAprov;
        }

        public bool DesempenhoDenox21Iveco(float Press)
        {
            // Inclusive window from 8 to 30.
            DesempenhoAprov = (Press >= 8f && Press <= 30f) ? true : false;
            return DesempenhoAprov;
        }

        public bool EscorvaDenox21Iveco(float Corr, float Rot, float Press)
        {
            // Same priming rule as the other models: Press from 3 up to, but not including, 60.
            EscBomba = (Press >= 3 && Press < 60) ? true : false;
            return EscBomba;
        }

        public bool DosagemDenox21Volvo(float Press, float ValInj, string inj)
        {
            // The injector label selects the window by exact, case-sensitive string equality. "Inj
            // 970" gives 135 to 165, and any other text, including null, gives 90 to 110. For
            // example, ValInj 100 fails with "Inj 970" and passes otherwise.
            float valmin = inj == "Inj 970" ? 135 : 90;
            float valmax = inj == "Inj 970" ? 165 : 110;

            DosagemAprov = (ValInj >= valmin && ValInj <= valmax) ? true : false;
            return DosagemAprov;
        }

        public bool DesempenhoDenox21Volvo(float Press)
        {

            // Inclusive window from 5 to 30.
            DesempenhoAprov = (Press >= 5 && Press <= 30) ? true : false;
            return DesempenhoAprov;
        }
        public bool DosagemDenox22(float Press, float ValInj)
        {

            // Inclusive window from 135 to 165.
            DosagemAprov = (ValInj >= 135 && ValInj <= 165) ? true : false;
            return DosagemAprov;
        }

        public bool DosagemDenox226H(float Press, float ValInj)
        {

            // Inclusive window from 198 to 242; DosagemDenox22Meteor uses the same limits.
            DosagemAprov = (ValInj >= 198 && ValInj <= 242) ? true : false;
            return DosagemAprov;
        }

        public bool DosagemDenox22Meteor(float Press, float ValInj)
        {

            DosagemAprov = (ValInj >= 198 && ValInj <= 242) ? true : false;
            return DosagemAprov;
        }
        public bool DosagemFH4Denox22(float Press, float ValInj, string inj)
        {
            // "Inj 911" selects 198 to 242, and any other label selects 270 to 330. The match is
            // exact and case-sensitive.
            float valmin = inj == "Inj 911" ? 198 : 270;
            float valmax = inj == "Inj 911" ? 242 : 330;

            // Unlike the other Denox22 dosage checks, both bounds here are exclusive, so exactly
            // 198 fails. The verdict goes to DosagemAprovFH4, not DosagemAprov, so it does not
            // affect the dosage row that CreateDocument prints.
            DosagemAprovFH4 = ((ValInj > valmin) && (ValInj < valmax)) ? true : false;
            return DosagemAprovFH4;
        }

        public bool DesempenhoDenox22(float Press)
        {
            // The comparison is strict: a Press of exactly 9 fails.
            DesempenhoAprov = (Press > 9) ? true : false;
            return DesempenhoAprov;
        }

        public bool DesempenhoDenox22FH4(float Press)
        {
            // Inclusive lower bound only, so exactly 8 passes.
            DesempenhoAprov = (Press >= 8) ? true : false;
            return DesempenhoAprov;
        }

        public bool VarPressDenox22(float Corr, float Rot, float Press, float DifPress)
        {

            // Press must be at least 3, and DifPress must lie within -10 to 10 inclusive.
            VarPress = ((Press >= 3) && (DifPress <= 10 && DifPress >= -10)) ? true : false;
            return VarPress;
        }

        public bool BombaTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Passes on pressure alone (at least 4) and stores the result in DosagemAprov. Calling
            // it after a dosage evaluator replaces that evaluator's verdict.
            DosagemAprov = (Press >= 4) ? true : false;
            return DosagemAprov;
        }
        public bool Dosagem12VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Exclusive window from 90 to 110, stored in its own field, Dosagem12VAprov.
            Dosagem12VAprov = ((ValInj > 90) && (ValInj < 110)) ? true : false;
            return Dosagem12VAprov;
        }
        public bool Dosagem24VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Exclusive window from 81 to 99, stored in Dosagem24VAprov.
            Dosagem24VAprov = ((ValInj > 81) && (ValInj < 99)) ? true : false;
            return Dosagem24VAprov;
        }
        public bool DosagemDenox51(float Press, float ValInj)
        {
            // Inclusive window from 22.5 to 27.5.
            DosagemAprov = ((ValInj >= 22.5) && (ValInj <= 27.5)) ? true : false;
            return DosagemAprov;
        }
        public bool DesempenhoDenox51(float Press)
        {
            // The check has two steps: the lower bound of 4.9 is set first, then the AND on the
            // next line adds an exclusive upper bound of 60. So 4.9 passes and 60 fails.
            DesempenhoAprov = (Press >= 4.9f) ? true : false;
            DesempenhoAprov &= Press < 60;
            return DesempenhoAprov;
        }

        public bool DosagemLorveNia2CCentral(float Press, float ValInj)
        {
            // Inclusive window from 40 to 60; the S-central and MF3 dosage checks use the same
            // limits.
            DosagemAprov = ((ValInj >= 40) && (ValInj <= 60)) ? true : false;
            return DosagemAprov;
        }

        public bool DesempenhoLorveNia2CCentral(float Press)
        {
            DesempenhoAprov = (Press >= 9) ? true : false;
            return DesempenhoAprov;
        }

        public bool CheckCentralLorveNia2(float Press)
        {
            // Passes when Press is at least 9 and stores the verdict in CheckCircuito.
            CheckCircuito = (Press >= 9) ? true : false;
            return CheckCircuito;
        }

        public bool DosagemLorveNia2SCentral(float Press, float ValInj)
        {
            DosagemAprov = ((ValInj >= 40) && (ValInj <= 60)) ? true : false;
            return DosagemAprov;
        }

        public bool DesempenhoLorveNiaSCentral(float Press)
        {
            DesempenhoAprov = (Press >= 9) ? true : false;
            return DesempenhoAprov;
        }

        public bool MF3DosagemCentral(float Press, float ValInj)
        {
            DosagemAprov = ((ValInj >= 40) && (ValInj <= 60)) ? true : false;
            return DosagemAprov;
        }

        public bool MF3DesempenhoCCentral(float Press)
        {
            DesempenhoAprov = (Press >= 9) ? true : false;
            return DesempenhoAprov;
        }

        public bool MF3CheckCentral(float Press)
        {
            CheckCircuito = (Press >= 9) ? true : false;
            return CheckCircuito;
        }

        public bool MF3DesempenhoCentral(float Press)
        {
            DesempenhoAprov = (Press >= 9) ? true : false;
            return DesempenhoAprov;
        }

        /// <summary>
        /// Clears every test flag and the header strings, setting the strings to empty. The
        /// approval fields keep their last values, so the evaluators must run again before the
        /// next report.
        /// </summary>
        public void Clean_Rel()
        {
            Rel_TesteIdent = false;
            Rel_TesteFalhas = false;
            Rel_TesteSensores = false;
            Rel_TesteCircAr = false;
            Rel_TesteEscSist = false;
            Rel_TesteEscBom = false;
            Rel_TesteDesemp = false;
            Rel_TesteDrenagem = false;
            Rel_TesteDosagem = false;
            Rel_TesteIdentMotor = false;
            Rel_TestePreparacao = false;
            Rel_TesteInjetor = false;
            Rel_TesteValvAr = false;
            Rel_TesteBomba = false;
            Rel_TesteVarPress = false;
            Rel_TestePurga = false;
            Rel_TesteDosagemFH4 = false;
            Rel_TesteValv4x2 = false;
            Rel_TesteDosagem12V = false;
            Rel_TesteDosagem24V = false;
            Rel_CheckCircuito = false;
            Rel_TesteCompleto = false;

            Rel_Nome_Cliente = "";
            Rel_Bomba = "";
            Rel_Nome_Tecnico = "";
            Rel_FalhaAlegada = "";
            Rel_InicioTeste = "";
            Rel_Ordem = "";
            Rel_Placa = "";
            Rel_Peca = "";
            Rel_Serial = "";
        }

        /// <summary>
        /// Each GerarRelatorio wrapper only passes a fixed model key to GerarRelatorio.
        /// </summary>
        public void GerarRelatorioMF2()
        {
            GerarRelatorio("MF2");
        }

        public void GerarRelatorioEmitec()
        {
            GerarRelatorio("Emitec");
        }

        public void GerarRelatorioDenox11MAN()
        {
            GerarRelatorio("Denox11MAN");
        }

        public void GerarRelatorioDenox11DAF()
        {
            GerarRelatorio("Denox11DAF");
        }

        public void GerarRelatorioDenox11IXRANO()
        {
            GerarRelatorio("Denox11Ixrano");
        }

        public void GerarRelatorioBluetec()
        {
            GerarRelatorio("Bluetec");
        }

        public void GerarRelatorioDenox21Iveco()
        {
            GerarRelatorio("Denox21Iveco");
        }

        public void GerarRelatorioDenox21Volvo()
        {
            GerarRelatorio("Denox21Volvo");
        }

        public void GerarRelatorioDenox22()
        {
            GerarRelatorio("Denox22");
        }

        public void GerarRelatorioDenox6HD()
        {
            GerarRelatorio("Denox6HD");
        }

        public void GerarRelatorioTenneco()
        {
            GerarRelatorio("Tenneco");
        }

        public void GerarRelatorioDenox51()
        {
            GerarRelatorio("Denox51");
        }
        public void GerarRelatorioDenox22FH4()
        {
            GerarRelatorio("Denox22FH4");
        }
        /// <summary>
        /// The key passed here is "DenoxMeteor".
        /// </summary>
        public void GerarRelatorioDenox22Meteor()
        {
            GerarRelatorio("DenoxMeteor");
        }
        /// <summary>
        /// Passes the same "Denox22" key as GerarRelatorioDenox22, so both produce reports under
        /// that key.
        /// </summary>
        public void GerarRelatorioDenox22EVO()
        {
            GerarRelatorio("Denox22");
        }

        public void GerarRelatorioLorvenia2()
        {
            GerarRelatorio("Lorvenia2");
        }

        public void GerarRelatorioMF3()
        {
            GerarRelatorio("MF3");
        }

        public void GerarRelatorioVW380()
        {
            GerarRelatorio("VW380");
        }

        /// <summary>
        /// Builds the report in one section, in this order: title, vehicle block, test header
        /// block, results table, signature, then logo. Labels come from the Txt methods, and values
        /// come from the Rel_ fields and verdict fields as they are when the method is called.
        /// </summary>
        Document CreateDocument()
        {
            // Cria um documento
            Document document = new Document();
            // Adiciona uma seção ao documento
            Section section = document.AddSection();
            // A4 is set on this section's page setup only; any section added later would use its
            // own settings.
            section.PageSetup.PageFormat = PageFormat.A4;
            // Dados do Paragrafo
            Paragraph paragraph = section.AddParagraph();
            // Estíliza o documento
            Style style = document.Styles["Normal"];
            // Changing the Normal style sets the font for every paragraph and table cell that does
            // not set its own font.
            style.Font.Name = "Arial Unicode MS";

            // Criando o paragrafo Cabecalho
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // The title is centered at 32 points bold, with no extra spacing above or below.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            //Criando o paragrafo infoveic
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            // One centimetre of space before and after separates this heading from the blocks
            // around it.
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // Quebra de linha
            paragraph.AddLineBreak();

            //Adiciona dados do cliente (veículo testado)
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            // Each data line is the label followed directly by the value. After Clean_Rel the
            // value is an empty string, so only the label is printed.
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da placa
            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da observacão
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Titulo dos testes realizados
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            //Dados do validador
            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados dados do serial da bomba
            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Ordem do equipamento testado
            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da bomba testada
            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da peça do conjunto testada
            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da data do teste
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            // Day and month are printed without zero padding, so the 5th of March prints as "5/3/"
            // followed by the year.
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da inicio do teste
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Dados da fim do teste
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            // The end time is the clock when the document is built, without zero padding; 9:05:07
            // prints as "9:5:7". The start time, by contrast, is whatever text the caller stored
            // in Rel_InicioTeste.
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The extra line breaks leave space between the header data and the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            // A plain double converts to a MigraDoc Unit in points, so the borders are 0.25 pt
            // wide.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;
            // Four left-aligned columns of 4 cm each make the table 16 cm wide.
            Column column = table.AddColumn(Unit.FromCentimeter(4));
            column.Format.Alignment = ParagraphAlignment.Left;
            Column column1 = table.AddColumn(Unit.FromCentimeter(4));
            column1.Format.Alignment = ParagraphAlignment.Left;
            Column column2 = table.AddColumn(Unit.FromCentimeter(4));
            column2.Format.Alignment = ParagraphAlignment.Left;
            Column column3 = table.AddColumn(Unit.FromCentimeter(4));
            column3.Format.Alignment = ParagraphAlignment.Left;
            // The header row holds four cells: test name, status, approval and observations.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Only these nine flags appear in the table; any other flag set through the properties
            // has no effect on this document.
            string resp1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string resp2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string resp3 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string resp4 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string resp5 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string resp6 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string resp7 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string resp8 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string resp9 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();

            // The order must match the test names in testesDENOC11IXRANO, row for row.
            string[] responsestatus = new string[9] { resp1, resp2, resp3, resp4, resp5, resp6, resp7, resp8, resp9 };

            // The row at index 5 shows no verdict: it always prints "---".
            string resp10 = "---";
            // A verdict is shown only when its test flag is set. For example, if Rel_TesteDosagem
            // is true and DosagemAprov is false, the dosage row shows the failed text; if the flag
            // is false, the row shows "---" whatever the verdict.
            string resp13 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string resp16 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string resp17 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Positions 3, 6 and 8 line up with resp4, resp7 and resp9 in the status array, so
            // each verdict sits beside its own test's status.
            string[] testaprov = new string[9] { "---", "---", "---", resp13, "---", resp10, resp17, "---", resp16 };

            // testesDENOC11IXRANO must hold no more than nine names, since both arrays indexed
            // here have nine entries.
            for (int i = 0; i < testesDENOC11IXRANO.Length; i++)
            {
                // Adds one row per test name, filling cells in the column order of the header row.
                Row row1 = table.AddRow();
                row1.Cells[0].AddParagraph(testesDENOC11IXRANO[i]);
                row1.Cells[1].AddParagraph(responsestatus[i]);
                row1.Cells[2].AddParagraph(testaprov[i]);
                // The observations column is always left empty.
                row1.Cells[3].AddParagraph("");
            }


            // This empty, centered paragraph and its line breaks add space between the table and
            // the signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            //Paragrafo da assinatura
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The signature line is centered at 12 points by the two lines below.
            paragraph = section.AddParagraph("__________________________________ ");


            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            // Prints the technician's name before the label text, under the signature line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // Gerando imagem

            Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            // The logo is centered at a fixed 250 by 100 points, whatever the image's own
            // proportions.
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
            // The method only builds the document object; rendering and saving happen elsewhere.
            return document;
        }
    }
}
