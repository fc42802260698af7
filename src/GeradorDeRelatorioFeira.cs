/*
 * Holds the data of one pump test report, checks test readings against fixed limits for each pump
 * family, and lays the report out as a MigraDoc document. Callers set the report fields through
 * the properties and then call the evaluation methods. Each evaluation returns its verdict and
 * also stores it in a shared result field, such as DosagemAprov, DesempenhoAprov, CircArAprov or
 * EscBomba. CreateDocument reads those same fields, so a verdict only appears if its evaluation
 * ran first. Several pump families write the same result field, so the evaluation called last
 * decides what is printed. Clean_Rel clears the test flags and text fields between reports but
 * leaves the verdicts as they are.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        #region Propriedades
        /// <summary>
        /// Each string property reads and writes the Rel_ field with the same suffix, with no
        /// checks. CreateDocument appends these fields to their labels, so an empty value leaves
        /// the label alone on its line.
        /// </summary>
        public string Nome_Cliente
        {
            get { return Rel_Nome_Cliente; }
            set { Rel_Nome_Cliente = value; }
        }

        public string Bomba
        {
            get { return Rel_Bomba; }
            set { Rel_Bomba = value; }
        }

        public string Nome_Tecnico
        {
            get { return Rel_Nome_Tecnico; }
            set { Rel_Nome_Tecnico = value; }
        }

        public string FalhaAlegada
        {
            get { return Rel_FalhaAlegada; }
            set { Rel_FalhaAlegada = value; }
        }

        public string InicioTeste
        {
            get { return Rel_InicioTeste; }
            set { Rel_InicioTeste = value; }
        }

        public string Ordem
        {
            get { return Rel_Ordem; }
            set { Rel_Ordem = value; }
        }

        public string Placa
        {
            get { return Rel_Placa; }
            set { Rel_Placa = value; }
        }

        public string Peca
        {
            get { return Rel_Peca; }
            set { Rel_Peca = value; }
        }

        public string Serial
        {
            get { return Rel_Serial; }
            set { Rel_Serial = value; }
        }

        /// <summary>
        /// The Teste flags record whether a test was run. For the rows it covers, CreateDocument
        /// shows a false flag as not done and puts "---" in the approval cell, whatever verdict is
        /// stored.
        /// </summary>
        public bool TesteIdent
        {
            get { return Rel_TesteIdent; }
            set { Rel_TesteIdent = value; }
        }
        public bool TesteFalhas
        {
            get { return Rel_TesteFalhas; }
            set { Rel_TesteFalhas = value; }
        }
        public bool TesteSensores
        {
            get { return Rel_TesteSensores; }
            set { Rel_TesteSensores = value; }
        }
        public bool TesteSistemaAr
        {
            get { return Rel_TesteSistemaAr; }
            set { Rel_TesteSistemaAr = value; }
        }

        public bool TesteEnchimento
        {
            get { return Rel_TesteEnchimento; }
            set { Rel_TesteEnchimento = value; }
        }

        public bool TesteCircAr
        {
            get { return Rel_TesteCircAr; }
            set { Rel_TesteCircAr = value; }
        }

        public bool TesteEscSist
        {
            get { return Rel_TesteEscSist; }
            set { Rel_TesteEscSist = value; }
        }
        public bool TesteEscBom
        {
            get { return Rel_TesteEscBom; }
            set { Rel_TesteEscBom = value; }
        }
        public bool TesteValvPRV
        {
            get { return Rel_TesteValvPRV; }
            set { Rel_TesteValvPRV = value; }
        }
        public bool TesteDesemp
        {
            get { return Rel_TesteDesemp; }
            set { Rel_TesteDesemp = value; }
        }
        public bool TesteDrenagem
        {
            get { return Rel_TesteDrenagem; }
            set { Rel_TesteDrenagem = value; }
        }
        public bool TesteDosagem
        {
            get { return Rel_TesteDosagem; }
            set { Rel_TesteDosagem = value; }
        }
        public bool TestePreparacao
        {
            get { return Rel_TestePreparacao; }
            set { Rel_TestePreparacao = value; }
        }
        public bool TesteValvAr
        {
            get { return Rel_TesteValvAr; }
            set { Rel_TesteValvAr = value; }
        }
        public bool TesteBomba
        {
            get { return Rel_TesteBomba; }
            set { Rel_TesteBomba = value; }
        }
        public bool TesteInjetor
        {
            get { return Rel_TesteInjetor; }
            set { Rel_TesteInjetor = value; }
        }
        public bool TesteVarPress
        {
            get { return Rel_TesteVarPress; }
            set { Rel_TesteVarPress = value; }
        }
        public bool TestePurga
        {
            get { return Rel_TestePurga; }
            set { Rel_TestePurga = value; }
        }
        public bool TesteDosagemFH4
        {
            get { return Rel_TesteDosagemFH4; }
            set { Rel_TesteDosagemFH4 = value; }
        }
        /// <summary>
        /// TesteValv4x21 reads and writes Rel_TesteValv4x2. The property and field names differ by
        /// a trailing digit, so search for the field name when tracing it.
        /// </summary>
        public bool TesteValv4x21
        {
            get { return Rel_TesteValv4x2; }
            set { Rel_TesteValv4x2 = value; }
        }
        public bool TesteDosagem12V
        {
            get { return Rel_TesteDosagem12V; }
            set { Rel_TesteDosagem12V = value; }
        }
        public bool TesteDosagem24V
        {
            get { return Rel_TesteDosagem24V; }
            set { Rel_TesteDosagem24V = value; }
        }

        /// <summary>
        /// These two properties expose verdict fields directly, unlike the Teste flags. Setting one
        /// replaces the value an evaluation method stored, and CreateDocument prints whatever the
        /// field holds when it runs.
        /// </summary>
        public bool DesempenhoAprovado
        {
            get { return DesempenhoAprov; }
            set { DesempenhoAprov = value; }
        }

        public bool DosagemAprovado
        {
            get { return DosagemAprov; }
            set { DosagemAprov = value; }
        }

        /// <summary>
        /// Wraps Rel_CheckCircuito, the flag for the circuit check. It is a separate field from the
        /// CheckCircuito verdict written by CheckCentralLorveNia2 and MF3CheckCentral, and
        /// Clean_Rel resets only the flag.
        /// </summary>
        public bool TesteCheckCircuito
        {
            get { return Rel_CheckCircuito; }
            set { Rel_CheckCircuito = value; }
        }

        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### MANN ################### //
        public bool CircArMAN(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos , float[] Valv80Pos)
        {
            float media, media2;

            media = 0;
            media2 = 0;

            // Averages the upper half of Valv80Pre. aux = Length / 2 rounds down, so with 5
            // samples indices 2, 3 and 4 are summed and divided by 3, and with 4 samples indices 2
            // and 3 are divided by 2.
            int aux = 0;
            aux = Valv80Pre.Length / 2;
                    
            for (int i = aux; i < Valv80Pre.Length; i++)
            {
                media += Valv80Pre[i];
            }
            // The division is done in float. An empty array gives 0f / 0, which is NaN, and every
            // comparison with NaN is false, so the check fails instead of throwing.
            media /= (Valv80Pre.Length - aux);

            aux = Valv80Pos.Length / 2;

            for (int j = aux; j < Valv80Pos.Length; j++)
            {
                media2 += Valv80Pos[j];
            }
            media2 /= (Valv80Pos.Length - aux);

            // Both averages must fall inside closed windows: 7 to 8 before and 3.19 to 3.8 after.
            // For example, 7.4 and 3.5 pass, while 7.4 and 3.9 fail. CreateDocument shows
            // CircArAprov on the air circuit row.
            if (media >= 7 && media <= 8 &&
                media2 >= 3.19 && media2 <= 3.8)
            {
                CircArAprov = true;
            }
            else
            {
                CircArAprov = false;
            }

            return CircArAprov;
        }

        /// <summary>
        /// Passes when Press is from 3 inclusive up to 60 exclusive, so 3 passes and 60 fails. The
        /// result goes to EscBomba, which the pump priming row reads.
        /// </summary>
        public bool EscorvaMAN(float Corr, float Rot, float  Press)
        {
            //Acima de 3bar no recuperador
            if (Press >= 3 && Press < 60)
            {
                EscBomba = true;
            }
            else
            {
                EscBomba = false;
            }

            return EscBomba;
        }

        /// <summary>
        /// Passes when DifPress is at least 1.6, with no upper bound, whereas DesempenhoIXRANO also
        /// caps it at 15. A NaN reading fails. The verdict goes to DesempenhoAprov, which every
        /// other performance check also writes.
        /// </summary>
        public bool DesempenhoMAN(float Corr, float Rot, float Press,float DifPress)
        {
            // Diferença de pressão entre os estágios maior que 1.6bar
            if (DifPress >= 1.6)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        /// <summary>
        /// Both bounds are exclusive, so exactly 144.5 or 195.5 fails and 144.6 passes. The IXRANO
        /// and DENOX 1.1 DAF dosing checks use the same window.
        /// </summary>
        public bool DosagemMAN(float Corr, float Rot, float Press, float ValInj)
        {
            //Aprovada se a leitura da rampa de dosagem apenas do bico ficar entre 170 (-15) e 180 (+15)
            if (ValInj > 144.5 && ValInj < 195.5)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### IXRANO ################### //
        public bool CircArIXRANO(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float media, media2;

            media = 0;
            media2 = 0;

            int aux = 0;

            // Unlike CircArMAN, odd lengths round aux up, so the middle sample is left out. With 5
            // samples, aux is 3, indices 3 and 4 are summed, and the division below uses aux - 1 =
            // 2.
            aux = (Valv80Pre.Length % 2 == 0) ? Valv80Pre.Length / 2 : (Valv80Pre.Length + 1) / 2;

            for (int i = aux; i < Valv80Pre.Length; i++)
            {
                media += Valv80Pre[i];
            }

            // For even lengths the divisor is aux itself: the 4 samples 0, 0, 7.5, 7.7 give 15.2 /
            // 2 = 7.6. A single sample gives aux 1, sums nothing and divides 0 by 0. An empty
            // array does the same, so both give NaN and fail the window below.
            media = (Valv80Pre.Length % 2 == 0) ? media / aux : media / (aux - 1);

            // The post readings are averaged the same way, independently of the length of the pre
            // readings.
            aux = (Valv80Pos.Length % 2 == 0) ? Valv80Pos.Length / 2 : (Valv80Pos.Length + 1) / 2;

            for (int j = aux; j < Valv80Pos.Length; j++)
            {
                media2 += Valv80Pos[j];
            }

            media2 = (Valv80Pos.Length % 2 == 0) ? media2 / aux : media2 / (aux - 1);

            // Same windows as the MAN check. The float averages are widened to double for these
            // comparisons, and the verdict overwrites CircArAprov.
            if (media >= 7 && media <= 8 &&
                media2 >= 3.19 && media2 <= 3.8)
            {
                CircArAprov = true;
            }
            else
            {
                CircArAprov = false;
            }

            return CircArAprov;
        }

        /// <summary>
        /// Same priming window as the MAN and DENOX checks, from 3 up to but not including 60,
        /// stored in EscBomba.
        /// </summary>
        public bool EscorvaIXRANO(float Corr, float Rot, float Press)
        {
            if(Press >= 3 && Press < 60 )
            {
                EscBomba = true;
            }
            else
            {
                EscBomba = false;
            }
             
            return EscBomba;
        }

        /// <summary>
        /// Passes for DifPress from 1.6 to 15 inclusive. A value of 15.1 fails here but would pass
        /// DesempenhoMAN.
        /// </summary>
        public bool DesempenhoIXRANO(float Corr, float Rot, float Press, float DifPress)
        {
            if (DifPress <= 15 && DifPress >=1.6)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        /// <summary>
        /// Same exclusive window of 144.5 to 195.5 as DosagemMAN, written to DosagemAprov.
        /// </summary>
        public bool DosagemIXRANO(float Corr, float Rot, float Press, float ValInj)
        {
            if (ValInj > 144.5 && ValInj < 195.5)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            
            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 1.1 ################### //
        public bool CircArDenox11DAF(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float media, media2;

            media = 0;
            media2 = 0;

            int aux = 0;

            // The averaging is the same as in CircArIXRANO. The odd-length middle element is
            // skipped, and a length of 0 or 1 yields NaN and fails.
            aux = (Valv80Pre.Length % 2 == 0) ? Valv80Pre.Length / 2 : (Valv80Pre.Length + 1) / 2;

            for (int i = aux; i < Valv80Pre.Length; i++)
            {
                media += Valv80Pre[i];
            }

            media = (Valv80Pre.Length % 2 == 0) ? media / aux : media / (aux - 1);

            aux = (Valv80Pos.Length % 2 == 0) ? Valv80Pos.Length / 2 : (Valv80Pos.Length + 1) / 2;

            for (int j = aux; j < Valv80Pos.Length; j++)
            {
                media2 += Valv80Pos[j];
            }

            media2 = (Valv80Pos.Length % 2 == 0) ? media2 / aux : media2 / (aux - 1);

            // The air circuit windows match the MAN and IXRANO checks, and the verdict overwrites
            // whatever CircArAprov held.
            if (media >= 7 && media <= 8 &&
                media2 >= 3.19 && media2 <= 3.8)
            {
                CircArAprov = true;
            }
            else
            {
                CircArAprov = false;
            }

            return CircArAprov;
        }

        /// <summary>
        /// Priming passes from 3 up to but not including 60, stored in EscBomba.
        /// </summary>
        public bool EscorvaDenox11DAF(float Corr, float Rot, float Press)
        {
            if (Press >= 3 && Press < 60)
            {
                EscBomba = true;
            }
            else
            {
                EscBomba = false;
            }

            return EscBomba;
        }

        /// <summary>
        /// Same inclusive window of 1.6 to 15 as DesempenhoIXRANO.
        /// </summary>
        public bool DesempenhoDenox11DAF(float Corr, float Rot, float Press, float DifPress)
        {
            if (DifPress <= 15 && DifPress >= 1.6)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        /// <summary>
        /// Exclusive window of 144.5 to 195.5, written to DosagemAprov.
        /// </summary>
        public bool DosagemDenox11DAF(float Corr, float Rot, float Press, float ValInj)
        {
            if (ValInj > 144.5 && ValInj < 195.5)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### MF2 ################### //
        public bool DesempenhoMF2(float Corr, float Rot, float Press)
        {
            // 950 a 1200RPM e 9.7±0.5Bar de pressão mínima da bomba
            if (Press >= 9.2 && Press <= 10.2 && (Rot <= 1250 && Rot >= 950))
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            // The verdict is true only when pressure is 9.2 to 10.2 and speed is 950 to 1250, all
            // bounds inclusive. For example, 9.7 bar at 1260 rpm fails on speed alone.
            return DesempenhoAprov;
        }

        /// <summary>
        /// Inclusive window of 110 to 140, so both end points pass.
        /// </summary>
        public bool DosagemMF2(float Corr, float Rot, float Press, float ValInj)
        {
            // ~20L/h a 2450rpm com odos de 10s - Temp injetor 45±5°C 
            if (ValInj >= 110 && ValInj <= 140)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }

        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### MF2 Black ################### //
        public bool DosagemEmitec(float Corr, float Rot, float Press, float ValInj)
        {
            // ~20L/h a 2450rpm com odos de 10s - Temp injetor 45±5°C 
            if (ValInj >= 104 && ValInj <= 156)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            // Inclusive window of 104 to 156, wider than the 110 to 140 of DosagemMF2. The result
            // shares DosagemAprov.
            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### FH2 ################### //
        public bool DosagemBluetec(float Corr, float Rot, float Press, float ValInj)
        {
            // 20L/h >~350mL/min. @2450RPM,Temperatura < 35°C
            if (ValInj >= 400 && ValInj <= 500)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            // Inclusive window of 400 to 500 on the ValInj reading, stored in DosagemAprov.
            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 21 IVECO ################### //
        public bool VarPressDenox21Iveco(float Press, float PressDif)
        {
            // Needs Press of at least 4.8 and PressDif strictly between -10 and 10. A difference
            // of exactly 10 fails here but passes VarPressDenox22. The result goes to VarPress,
            // which is separate from the performance verdict.
            if (Press >= 4.8 && PressDif < 10 && PressDif > -10 )
            {
                VarPress = true;
            }
            else
            {
                VarPress = false;
            }

            return VarPress;
        }

        /// <summary>
        /// Exclusive window of 93.5 to 126.5, so 93.5 itself fails.
        /// </summary>
        public bool DosagemDenox21Iveco(float Press, float ValInj)
        {
            if (ValInj > 93.5 && ValInj < 126.5)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }

        /// <summary>
        /// Inclusive pressure window of 8 to 30 bar.
        /// </summary>
        public bool DesempenhoDenox21Iveco(float Press)
        {
            if (Press >= 8 && Press <= 30)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        /// <summary>
        /// Same priming window as the other families, written to EscBomba.
        /// </summary>
        public bool EscorvaDenox21Iveco(float Corr, float Rot, float Press)
        {
            //Acima de 3bar no recuperador
            if (Press >= 3 && Press < 60)
            {
                EscBomba = true;
            }
            else
            {
                EscBomba = false;
            }

            return EscBomba;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 21 VOLVO ################### //
        public bool DosagemDenox21Volvo(float Press, float ValInj, string inj)
        {
            // The injector name is compared with ==, an exact, case-sensitive match. "Inj 970"
            // selects 135 to 165 (45 and 55 times 3), and any other value, null included, selects
            // 90 to 110.
            float min = inj == "Inj 970" ? (float)(45 * 3) : (float)(30 * 3);
            float max = inj == "Inj 970" ? (float)(55 * 3) : (float)110;

            // Both bounds are inclusive, so 90 and 110 both pass for the default injector.
            if (ValInj >= min && ValInj <= max)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }

        /// <summary>
        /// Inclusive pressure window of 5 to 30 bar.
        /// </summary>
        public bool DesempenhoDenox21Volvo(float Press)
        {
            if (Press >= 5 && Press <= 30)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 22 ################### //
        public bool DosagemDenox22(float Press, float ValInj)
        {
            // Mínimo de 45cm3/min ou 22,5g/min a partir de 100Rpm
            if (ValInj >= 135 && ValInj <= 165)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            // Inclusive window of 135 to 165.
            return DosagemAprov;
        }

        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### NISSAN ################### //
        public bool DosagemDAF(float Press, float ValInj)
        {
            // A Cada 54Sec = 22,5 g/min - A cada 1Min = 90 g/min - Total 3 (72c/u)
            if (ValInj >= 216 && ValInj <= 264)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            // Inclusive window of 216 to 264, which is 240 plus or minus 24.
            return DosagemAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 22 METEOR ################### //
        public bool DosagemDenox22Meteor(float Press, float ValInj)
        {
            // Mínimo de 45cm3/min ou 22,5g/min a partir de 100Rpm
            if (ValInj >= 135 && ValInj <= 175)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            // Inclusive window of 135 to 175, with a higher top than the 165 of DosagemDenox22.
            return DosagemAprov;
        }

        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 22_FH4 ################## //
        public bool DosagemFH4Denox22(float Press, float ValInj, string inj)
        {
            // "Inj 911" selects 198 to 242, and any other string selects 270 to 330 (90 and 110
            // times 3). Both bounds are exclusive, so 198 and 242 fail.
            float min = inj == "Inj 911" ? (float)(66 * 3) : (float)(90 * 3);
            float max = inj == "Inj 911" ? (float)242 : (float)(110 * 3);

            if (ValInj > min && ValInj < max)
            {
                // Writes DosagemAprovFH4, not DosagemAprov, so the general dosing verdict that the
                // report table reads is left untouched.
                DosagemAprovFH4 = true;
            }
            else
            {
                DosagemAprovFH4 = false;
            }

            return DosagemAprovFH4;
        }

        /// <summary>
        /// Pressure must be strictly above 9, so exactly 9 fails. DesempenhoDenox22FH4 accepts 8
        /// and MF3DesempenhoCentral accepts 9.
        /// </summary>
        public bool DesempenhoDenox22(float Press)
        {
            // Pressão final do sistema reservatório >9bar
            if (Press > 9)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }
            return DesempenhoAprov;
        }

        /// <summary>
        /// Inclusive lower bound of 8 bar with no upper bound. NaN fails.
        /// </summary>
        public bool DesempenhoDenox22FH4(float Press)
        {
            // Pressão final do sistema reservatório >8bar
            if (Press >= 8)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }
            return DesempenhoAprov;
        }

        public bool VarPressDenox22(float Corr, float Rot, float Press, float DifPress)
        {
            // Needs Press of at least 3 and DifPress from -10 to 10 inclusive. The verdict goes to
            // VarPress.
            if (Press >= 3 && DifPress <= 10 && DifPress >= -10)
            {
                VarPress = true;
            }
            else
            {
                VarPress = false;
            }
            return VarPress;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### Tenneco ################### //
        public bool BombaTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Checks pressure, which must be at least 4, yet stores the result in DosagemAprov.
            // Whichever of this and a dosing check runs later therefore decides the dosing row of
            // the report.
            if (Press >= 4)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }

        public bool Dosagem12VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Exclusive window of 90 to 110, stored in Dosagem12VAprov, which is separate from
            // DosagemAprov.
            if (ValInj > 90 && ValInj < 110)
            {
                Dosagem12VAprov = true;
            }
            else
            {
                Dosagem12VAprov = false;
            }
            return Dosagem12VAprov;
        }

        public bool Dosagem24VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            // Exclusive window of 81 to 99, stored in Dosagem24VAprov.
            if (ValInj > 81 && ValInj < 99)
            {
                Dosagem24VAprov = true;
            }
            else
            {
                Dosagem24VAprov = false;
            }
            return Dosagem24VAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### DENOX 51 ################### //
        public bool DosagemDenox51(float Press, float ValInj)
        {
            // Mínimo de 45cm3/min ou 22,5g/min a partir de 100Rpm
            if (ValInj >= 22.5 && ValInj <= 27.5)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            // Inclusive window of 22.5 to 27.5, on a much lower scale than the other dosing
            // checks.
            return DosagemAprov;
        }


        /// <summary>
        /// The first test accepts 4.9 and above, and the second then rejects 60 and above. This
        /// gives a window from 4.9 up to but not including 60, so 59.9 passes and 60 fails.
        /// </summary>
        public bool DesempenhoDenox51(float Press)
        {
            if (Press >= (float)4.9)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            if (Press >= 60)
            {
                DesempenhoAprov = false;
            }
                return DesempenhoAprov;
        }

        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### MF3 ################### //
        public bool DosagemMF3(float Press, float ValInj, string codigoTeste, string tipoInjetor)
        {
            // ~20L/h a 2450rpm com odos de 10s - Temp injetor 45±5°C  
            double min;
            double max;
            // Limits depend on codigoTeste and, for some codes, on tipoInjetor, all exact string
            // matches. "182" gives 135 to 165. "166" gives 94.5 to 115.5 for injector "1400639"
            // and 90 to 110 otherwise. "179" gives 103.5 to 126.5 for "1405539" and 207 to 253
            // otherwise. "Inj 985" gives 200 to 300.
            switch (codigoTeste)
            {
                case "182":
                    min = (double)45 * 3;
                    max = (double)55 * 3;
                    break;
                case "166":
                    min = (tipoInjetor == "1400639") ? (double)31.5 * 3 : (double)30 * 3;
                    max = (tipoInjetor == "1400639") ? (double)38.5 * 3 : (double)110;
                    break;
                case "179":
                    min = (tipoInjetor == "1405539") ? (double)34.5 * 3 : (double)69 * 3;
                    max = (tipoInjetor == "1405539") ? (double)126.5 : (double)253;
                    break;
                case "Inj 985":
                    min = (double)100 * 2;
                    max = (double)150 * 2;
                    break;
                // An unknown code leaves both limits at 0, so only a reading of exactly 0 passes.
                default:
                    min = 0;
                    max = 0;
                    break;
            }

            // ValInj is widened to double and both bounds are inclusive. Under "166" with injector
            // "1400639", 100 passes and 116 fails.
            if (ValInj >= min && ValInj <= max)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }

            return DosagemAprov;
        }

        /// <summary>
        /// Picks pressure and speed windows from codigoTeste and tipoInjetor. Every combination not
        /// listed falls back to 8.5 to 10.5 bar at 1100 to 1300 rpm.
        /// </summary>
        public bool DesempenhoLorveNia2CCentral(float press, float rot, string codigoTeste, string tipoInjetor)
        {
            float minP;
            float maxP;
            int minR;
            int maxR;

            switch (codigoTeste)
            {
                case "178":                     

                    // "178" with injector "1405539" narrows pressure to 9 to 10 bar, at the same
                    // 1100 to 1300 rpm.
                    if (tipoInjetor == "1405539")
                    {
                        minP = 9f;
                        maxP = 10f;
                        minR = 1100;
                        maxR = 1300;
                    }
                    else
                    {
                        minP = 8.5f;
                        maxP = 10.5f;
                        minR = 1100;
                        maxR = 1300;
                    }
                    break;
                case "164":
                    // "164" with injector "1400639" raises both windows, to 11 to 12 bar at 1200
                    // to 1400 rpm.
                    if (tipoInjetor == "1400639")
                    {
                        minP = 11f;
                        maxP = 12f;
                        minR = 1200;
                        maxR = 1400;
                    }
                    else
                    {
                        minP = 8.5f;
                        maxP = 10.5f;
                        minR = 1100;
                        maxR = 1300;
                    }
                    break;

                default:
                    minP = 8.5f;
                    maxP = 10.5f;
                    minR = 1100;
                    maxR = 1300;
                    break;
            }

            // All four bounds are inclusive, and rot is compared as a float against the int
            // limits. In the default case, 9 bar at 1350 rpm fails on speed.
            if (press >= minP && press <= maxP && rot >= minR && rot <= maxR)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        /// <summary>
        /// Fixed inclusive windows of 8 to 9 bar and 1100 to 1300 rpm, with the rotation reading
        /// named Roat.
        /// </summary>
        public bool DesempenhoDAF(float Press, float Roat)
        {
            if (Press >= 8 && Press <= 9 && Roat >= 1100 && Roat <= 1300)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        /// <summary>
        /// Passes only when both pressure readings are from 0 to 0.1 inclusive and tempArla is
        /// strictly above 0.5. A negative pressure fails. The verdict has its own field,
        /// SensoresAlbonairAprovado.
        /// </summary>
        public bool SensoresAlbonair(float pressArla, float pressaoAr, float tempArla)
        {
            
            bool primeiraCondicao = pressArla >= 0 && pressArla <= 0.1;
            bool segundaCondicao = pressaoAr >= 0 && pressaoAr <= 0.1;
            bool terceiraCondicao = tempArla > 0.5f;

            // Avaliar se todas as condições são verdadeiras
            if (primeiraCondicao && segundaCondicao && terceiraCondicao)
            {
                SensoresAlbonairAprovado = true;
            }
            else
            {
                SensoresAlbonairAprovado = false;
            }

            return SensoresAlbonairAprovado;
        }

        /// <summary>
        /// The first and last stages must read 1.9 to 2.5 inclusive and the second stage at least
        /// 2.9. For example, 2.0, 3.1, 2.4 passes, while 2.0, 3.1, 2.6 fails on the last stage.
        /// </summary>
        public bool SistemaArAlbonair(float pressaoInicial, float pressaoSegundoEstagio, float pressaoUltimoEstagio)
        {

            bool primeiraCondicao = pressaoInicial >= 1.9 && pressaoInicial <= 2.5;
            bool segundaCondicao = pressaoSegundoEstagio >= 2.9;
            bool terceiraCondicao = pressaoUltimoEstagio >= 1.9 && pressaoUltimoEstagio <= 2.5;

            if (primeiraCondicao && segundaCondicao && terceiraCondicao)
            {
                SistemaArAlbonairAprovado = true;
            }
            else
            {
                SistemaArAlbonairAprovado = false;
            }

            return SistemaArAlbonairAprovado;
        }

        /// <summary>
        /// Inclusive window of 85 to 115, kept in DosagemAlbonairAprovado rather than DosagemAprov.
        /// </summary>
        public bool DosagemAlbonair(float ValInj)
        {            

            if (ValInj >= 85 && ValInj <= 115)
            {
                DosagemAlbonairAprovado = true;
            }
            else
            {
                DosagemAlbonairAprovado = false;
            }

            return DosagemAlbonairAprovado;
        }

        /// <summary>
        /// Both readings have only lower bounds: Ar must be at least 2.8 and Arla at least 2.0.
        /// </summary>
        public bool DrenagemAlbonair(float Ar, float Arla)
        {

            if (Ar >= 2.8 && Arla >= 2.0)
            {
                DrenagemAlbonairAprovado = true;
            }
            else
            {
                DrenagemAlbonairAprovado = false;
            }

            return DrenagemAlbonairAprovado;
        }

        /// <summary>
        /// Needs pressure of 12 to 14.5 bar inclusive at a speed of at least 3650. For example, 13
        /// bar at 3700 passes and 13 bar at 3600 fails. The verdict goes to ValvPRVAprov.
        /// </summary>
        public bool ValvulaPRV(float Press, float Rotacao)
        {

            if (Press >= 12 && Press <= 14.5 && Rotacao >= 3650)
            {
                ValvPRVAprov = true;
            }
            else
            {
                ValvPRVAprov = false;
            }

            return ValvPRVAprov;
        }

        /// <summary>
        /// Uses the same limits as ValvulaPRV and writes the same ValvPRVAprov field.
        /// </summary>
        public bool ValvulaPRVDAF(float Press, float Rotacao)
        {

            if (Press >= 12 && Press <= 14.5 && Rotacao >= 3650)
            {
                ValvPRVAprov = true;
            }
            else
            {
                ValvPRVAprov = false;
            }

            return ValvPRVAprov;
        }

        /// <summary>
        /// A pressure of at least 9 bar sets CheckCircuito, a verdict that is separate from the
        /// Rel_CheckCircuito flag.
        /// </summary>
        public bool CheckCentralLorveNia2(float Press)
        {

            if (Press >= 9)
            {
                CheckCircuito = true;
            }
            else
            {
                CheckCircuito = false;
            }

            return CheckCircuito;
        }

        /// <summary>
        /// Inclusive window of 40 to 60, the same as MF3DosagemCentral.
        /// </summary>
        public bool DosagemLorveNia2SCentral(float Press, float ValInj)
        {
            if (ValInj >= 40 && ValInj <= 60)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            return DosagemAprov;
        }

        /// <summary>
        /// A pressure of 9 bar passes here, unlike the strict limit above 9 in DesempenhoDenox22.
        /// </summary>
        public bool DesempenhoLorveNiaSCentral(float Press)
        {
            if (Press >= 9)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }
            return DesempenhoAprov;
        }

        public bool MF3DosagemCentral(float Press, float ValInj)
        {
            if (ValInj >= 40 && ValInj <= 60)
            {
                DosagemAprov = true;
            }
            else
            {
                DosagemAprov = false;
            }
            return DosagemAprov;
        }

        /// <summary>
        /// MF3DesempenhoCCentral and MF3DesempenhoCentral apply the same 9 bar floor and both write
        /// DesempenhoAprov.
        /// </summary>
        public bool MF3DesempenhoCCentral(float Press)
        {
            if (Press >= 9)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }
            return DesempenhoAprov;
        }

        /// <summary>
        /// Same 9 bar floor as CheckCentralLorveNia2, also writing CheckCircuito.
        /// </summary>
        public bool MF3CheckCentral(float Press)
        {
            if (Press >= 9)
            {
                CheckCircuito = true;
            }
            else
            {
                CheckCircuito = false;
            }
            return CheckCircuito;
        }

        public bool MF3DesempenhoCentral(float Press)
        {
            if (Press >= 9)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }
            return DesempenhoAprov;
        }
        #endregion

        #region Funcoes Avalia a Aprovacao/Reprovacao
        // ################### IXRANO SUPER/OPTIMA ################### //
        public bool DosagemIxranoSuper(float Press, float ValInj, float ValInj2, string inj = "", byte type = 0)
        {
            // All three cases share the floor of 58.9 and a ceiling of 71.5, both inclusive. type
            // chooses which readings are checked and which verdict field receives the result.
            float min = 58.9f;

            switch (type)
            {
                // Case 189 checks only ValInj2 and writes Dosagem24VAprov.
                case 189: // teste do 24V
                    float max = 71.5f;
                    if (ValInj2 >= min && ValInj2 <= max)
                    {
                        Dosagem24VAprov = true;
                    }
                    else
                    {
                        Dosagem24VAprov = false;
                    }
                    return Dosagem24VAprov;

                // Case 190 needs both ValInj and ValInj2 inside the window, so 60 and 72 together
                // fail. It writes Dosagem12VAprov.
                case 190: // teste do 12v
                    float max1 = 71.5f;
                    if (ValInj >= min && ValInj <= max1 && ValInj2 >= min && ValInj2 <= max1)
                    {
                        Dosagem12VAprov = true;
                    }
                    else
                    {
                        Dosagem12VAprov = false;
                    }
                    return Dosagem12VAprov;

                // Case 192 checks only ValInj and writes DosagemAprov.
                case 192: // teste em 250 rpm
                    float max2 = 71.5f;
                    if (ValInj >= min && ValInj <= max2)
                    {
                        DosagemAprov = true;
                    }
                    else
                    {
                        DosagemAprov = false;
                    }
                    return DosagemAprov;

                // Any other type, including the default 0, checks nothing and returns the
                // DosagemAprov left by an earlier call.
                default:
                    return DosagemAprov;
            }
        }

        /// <summary>
        /// Inclusive windows of 8.5 to 9.5 bar and 1250 to 1450 rpm.
        /// </summary>
        public bool DesempenhoIxranoSuper(float Press, float Roat)
        {
            if (Press >= 8.5 && Press <= 9.5 && Roat >= 1250 && Roat <= 1450)
            {
                DesempenhoAprov = true;
            }
            else
            {
                DesempenhoAprov = false;
            }

            return DesempenhoAprov;
        }

        #endregion

        #region GERADOR Funcoes Geradoras
        /// <summary>
        /// Every test flag and the text fields are reset. The result fields, such as DosagemAprov
        /// and CircArAprov, keep their values until they are set again.
        /// </summary>
        public void Clean_Rel()
        {
            //Reset Variaveis

            Rel_TesteIdent = false;
            Rel_TesteFalhas = false;
            Rel_TesteSensores = false;
            Rel_TesteCircAr = false;
            Rel_TesteEscSist = false;
            Rel_TesteEscBom = false;
            Rel_TesteDesemp = false;
            Rel_TesteDrenagem = false;
            Rel_TesteDosagem = false;
            Rel_TesteValvPRV = false;
            Rel_TesteSistemaAr = false;
            Rel_TesteEnchimento = false;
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

            // Text fields become empty strings, so a report built before they are set again shows
            // bare labels.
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
        /// Each wrapper passes a fixed key to GerarRelatorio. Some keys differ from the method
        /// suffix, such as "DenoxMeteor" and "Denox11Ixrano", so read the key here rather than
        /// deriving it from the method name.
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

        public void GerarRelatorioDenox22Meteor()
        {
            GerarRelatorio("DenoxMeteor");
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

        public void GerarRelatorioIxranoSuper()
        {
            GerarRelatorio("IxranoSuper");
        }
        public void GerarRelatorioDAF()
        {
            GerarRelatorio("DAF");
        }

        public void GerarRelatorioAlbonairVolvo()
        {
            GerarRelatorio("AlbonairVolvo");
        }
        #endregion

        /// <summary>
        /// Reads the "Language" entry of the application settings through the indexer, casts it to
        /// string and stores it in ActualLanguage. A stored value that is not a string throws
        /// InvalidCastException.
        /// </summary>
        void GetLanguage()
        {
            ActualLanguage = (string)Properties.Settings.Default["Language"];
        }

        /// <summary>
        /// Builds the whole report in one pass, reading the Rel_ fields and the verdict fields as
        /// they stand, and returns the document without rendering or saving it. All labels come
        /// from the Txt methods.
        /// </summary>
        private Document CreateDocument()
        {
            // Create a new MigraDoc document
            Document document = new Document();
            Section section = document.AddSection();

            // Configure the page setup and layout for each section as needed
            section.PageSetup.PageFormat = PageFormat.A4; // Example: Define page size

            // This first paragraph never receives content because the variable is reassigned
            // below, so the page starts with an empty paragraph before the title.
            Paragraph paragraph = section.AddParagraph();

            // Get the predefined style Normal.
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Arial Unicode MS";

            //############## Titulo Relatorio ##############

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // The title is centered and 32 point bold, with no extra space above or below.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            //##

            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            //##

            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            // Each AddLineBreak goes on the paragraph just filled, before the variable points to
            // the next one, so it adds a blank line at the end of that paragraph.
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            //##

            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The date is built from separate Day, Month and Year values with no zero padding, day
            // before month. The 5th of March prints as 5/3 followed by the year.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The start time is whatever text the caller stored in InicioTeste, while the end time
            // below comes from the clock when the document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Hours, minutes and seconds are not padded either, so 9:05:07 prints as 9:5:7.
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Create the item table
            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            // Four columns of 4 cm each make a 16 cm table with 0.25 point borders, flush with the
            // left edge of the body.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            #region Tabelas
            // Before you can add a row, you must define the columns
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column1 = table.AddColumn("4cm");
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Create the header of the table
            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            // The header row has four cells: tests, status, approval and observations. The data
            // rows below follow the same column order.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Fill de table
            string Realiz1 = TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            // Realiz1 to Realiz5 read through the properties and Realiz6 to Realiz9 read the Rel_
            // fields directly. Both routes reach the same values.
            string Realiz2 = TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Realiz3 = TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Realiz4 = TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Realiz5 = TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Realiz6 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Realiz7 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Realiz8 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Realiz9 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();

            // The order matters: index j of this array must describe the test named at index j of
            // testesDENOC11IXRANO.
            string[] realizados = { Realiz1, Realiz2, Realiz3, Realiz4, Realiz5, Realiz6, Realiz7, Realiz8, Realiz9 };

            string aprovado6 = (!Rel_TesteEscBom) ? "---" : ((EscBomba) ? "---" : "---");
            // A run test prints approved or failed from its shared verdict field. CircArAprov must
            // therefore be set by a CircAr method beforehand, or it still holds the value from an
            // earlier report.
            string aprovado4 = (!Rel_TesteCircAr) ? "---" : ((CircArAprov) ? TxtAprovado() : TxtReprovado());
            string aprovado9 = (!Rel_TesteDosagem) ? "---" : ((DosagemAprov) ? TxtAprovado() : TxtReprovado());
            string aprovado7 = (!Rel_TesteDesemp) ? "---" : ((DesempenhoAprov) ? TxtAprovado() : TxtReprovado());

            // Only the air circuit, performance and dosing rows can show a verdict. Every other
            // slot, the pump priming one included, shows "---".
            string[] aprovados = { "---", "---", "---", aprovado4, "---", aprovado6, aprovado7, "---", aprovado9 };
            // The loop runs over testesDENOC11IXRANO but also indexes realizados and aprovados,
            // which hold exactly nine entries. A label array longer than nine throws
            // IndexOutOfRangeException, and a shorter one silently drops the last rows. Position j
            // must mean the same test in all three arrays: 0 identification, 1 faults, 2 sensors,
            // 3 air circuit, 4 system priming, 5 pump priming, 6 performance, 7 drain, 8 dosing.
            for (int j = 0; j < testesDENOC11IXRANO.Length; j++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(testesDENOC11IXRANO[j]);
                row.Cells[1].AddParagraph(realizados[j]);
                row.Cells[2].AddParagraph(aprovados[j]);
                // The observations column is left empty in every row.
                row.Cells[3].AddParagraph("");
            }
            #endregion

            // An empty centered paragraph with three line breaks separates the signature block
            // from the table.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The signature line is followed by the technician name, centered, with its label
            // appended.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph = section.AddParagraph((Rel_Nome_Tecnico) + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is loaded from a fixed absolute path and centered. Width and height are
            // both set, 250 by 100 points, so the image is drawn at a 5:2 ratio whatever its own
            // proportions.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            return document;
        }
    }
}
