/*
 * Checks pump bench readings against fixed limits for each pump model, and builds a one-page A4
 * MigraDoc report from those verdicts plus the service details held in the Rel_ fields. Each check
 * method writes its result into a shared field of the class (CircArAprov, EscBomba,
 * DesempenhoAprov, DosagemAprov and others) and also returns it. CreateDocument later reads some
 * of those shared fields along with the Rel_TesteXxx flags. The usual order is: fill the
 * properties, run the checks for the pump under test, then call a GerarRelatorioXxx wrapper.
 * Clean_Rel clears the flags and texts between runs.
 */
using System;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;

namespace PumpConection
{
    partial class GeradorDeRelatorio
    {
        /// <summary>
        /// Loads the saved "Language" application setting into ActualLanguage. The value is cast
        /// with (string), so a stored value of any other type throws InvalidCastException.
        /// </summary>
        void GetLanguage()
        {
            ActualLanguage = (string)Properties.Settings.Default["Language"];
        }

        /// <summary>
        /// Each property below reads and writes its Rel_ backing field directly, with no
        /// validation. Callers set these before a report is built, and Clean_Rel writes the fields
        /// directly.
        /// </summary>
        public string Nome_Cliente { get => Rel_Nome_Cliente; set => Rel_Nome_Cliente = value; }
        public string Bomba { get => Rel_Bomba; set => Rel_Bomba = value; }
        public string Nome_Tecnico { get => Rel_Nome_Tecnico; set => Rel_Nome_Tecnico = value; }
        public string FalhaAlegada { get => Rel_FalhaAlegada; set => Rel_FalhaAlegada = value; }
        public string InicioTeste { get => Rel_InicioTeste; set => Rel_InicioTeste = value; }
        public string Ordem { get => Rel_Ordem; set => Rel_Ordem = value; }
        public string Placa { get => Rel_Placa; set => Rel_Placa = value; }
        public string Peca { get => Rel_Peca; set => Rel_Peca = value; }
        public string Serial { get => Rel_Serial; set => Rel_Serial = value; }
        /// <summary>
        /// The Teste flags decide whether each row of the report says the test was done.
        /// CreateDocument prints a verdict only for flags it reads that are true.
        /// </summary>
        public bool TesteIdent { get => Rel_TesteIdent; set => Rel_TesteIdent = value; }
        public bool TesteIdentMotor { get => Rel_TesteIdentMotor; set => Rel_TesteIdentMotor = value; }
        public bool TesteFalhas { get => Rel_TesteFalhas; set => Rel_TesteFalhas = value; }
        public bool TesteSensores { get => Rel_TesteSensores; set => Rel_TesteSensores = value; }
        public bool TesteCircAr { get => Rel_TesteCircAr; set => Rel_TesteCircAr = value; }
        public bool TesteEscSist { get => Rel_TesteEscSist; set => Rel_TesteEscSist = value; }
        public bool TesteEscBom { get => Rel_TesteEscBom; set => Rel_TesteEscBom = value; }
        public bool TesteDesemp { get => Rel_TesteDesemp; set => Rel_TesteDesemp = value; }
        public bool TesteDrenagem { get => Rel_TesteDrenagem; set => Rel_TesteDrenagem = value; }
        public bool TesteDosagem { get => Rel_TesteDosagem; set => Rel_TesteDosagem = value; }
        public bool TestePreparacao { get => Rel_TestePreparacao; set => Rel_TestePreparacao = value; }
        public bool TesteValvAr { get => Rel_TesteValvAr; set => Rel_TesteValvAr = value; }
        public bool TesteBomba { get => Rel_TesteBomba; set => Rel_TesteBomba = value; }
        public bool TesteInjetor { get => Rel_TesteInjetor; set => Rel_TesteInjetor = value; }
        public bool TesteVarPress { get => Rel_TesteVarPress; set => Rel_TesteVarPress = value; }
        public bool TestePurga { get => Rel_TestePurga; set => Rel_TestePurga = value; }
        public bool TesteDosagemFH4 { get => Rel_TesteDosagemFH4; set => Rel_TesteDosagemFH4 = value; }
        /// <summary>
        /// The property name and its backing field differ in their last character. Refer to each by
        /// its exact name.
        /// </summary>
        public bool TesteValv4x21 { get => Rel_TesteValv4x2; set => Rel_TesteValv4x2 = value; }
        public bool TesteDosagem12V { get => Rel_TesteDosagem12V; set => Rel_TesteDosagem12V = value; }
        public bool TesteDosagem24V { get => Rel_TesteDosagem24V; set => Rel_TesteDosagem24V = value; }
        /// <summary>
        /// Maps onto Rel_CheckCircuito, which is a separate field from the CheckCircuito verdict
        /// set by the CheckCentral methods.
        /// </summary>
        public bool TesteCheckCircuito { get => Rel_CheckCircuito; set => Rel_CheckCircuito = value; }

        /// <summary>
        /// Only the second half of Valv80Pre and of Valv80Pos decides the air-circuit verdict. Each
        /// half is averaged, and the averages are compared with fixed windows.
        /// </summary>
        public bool CircArMAN(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float posValor = 0;
            float posInjecao = 0;
            int cont = 0;
            // Integer division sets the start of the averaged tail. For 6 readings cont is 3, so
            // indices 3 to 5 are averaged over 3. For 5 readings cont is 2, so indices 2 to 4 are
            // averaged over 3, including the middle reading.
            cont = Valv80Pre.Length / 2;

            for (int i = cont; i < Valv80Pre.Length; i++)
            {
                posValor += Valv80Pre[i];
            }
            // For an empty array the count is 0, and float 0/0 gives NaN. Every comparison below
            // is then false, so the check fails instead of throwing.
            posValor /= Valv80Pre.Length - cont;

            cont = Valv80Pos.Length / 2;
            for (int i = cont; i < Valv80Pos.Length; i++)
            {
                posInjecao += Valv80Pos[i];
            }
            // Uses the same tail averaging as above, this time for the readings taken after
            // injection.
            posInjecao /= Valv80Pos.Length - cont;

            // Both windows are inclusive. For example, averages of 7.5 and 3.5 pass, while 8.01 or
            // 3.18 fail.
            CircArAprov = posValor >= 7 && posValor <= 8 && posInjecao >= 3.19f && posInjecao <= 3.8f;
            return CircArAprov;
        }
        /// <summary>
        /// Passes when Press is at least 3 and below 60. The result is stored in EscBomba, which
        /// CreateDocument reads only when Rel_TesteEscBom is set.
        /// </summary>
        public bool EscorvaMAN(float Corr, float Rot, float Press)
        {
            EscBomba = Press >= 3 && Press < 60;
            return EscBomba;
        }
        public bool DesempenhoMAN(float Corr, float Rot, float Press, float DifPress)
        {
            // Only a lower bound applies here, while the IXRANO and DAF versions also cap DifPress
            // at 15.
            DesempenhoAprov = DifPress >= 1.6f;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Both bounds are exclusive. For example, 170 passes, and exactly 144.5 or 195.5 fails.
        /// </summary>
        public bool DosagemMAN(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj > 144.5 && ValInj < 195.5;
            return DosagemAprov;
        }

        /// <summary>
        /// Same windows as CircArMAN, but an odd reading count skips the middle element instead of
        /// including it.
        /// </summary>
        public bool CircArIXRANO(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float posValor = 0;
            float posInjecao = 0;
            float[] arr = Valv80Pre;
            // Rounds the start index up for odd lengths. For 5 readings cont is 3, so indices 3
            // and 4 are summed.
            int cont = arr.Length % 2 == 0 ? arr.Length / 2 : (arr.Length + 1) / 2;
            for (int i = cont; i < arr.Length; i++)
            {
                posValor += arr[i];
            }
            // For odd lengths the divisor is cont - 1, which equals the number of summed elements.
            // For 5 readings that is 2. A one-element array gives 0/0, which is NaN, so the check
            // fails.
            posValor = arr.Length % 2 == 0 ? posValor / cont : posValor / (cont - 1);

            arr = Valv80Pos;
            cont = arr.Length % 2 == 0 ? arr.Length / 2 : (arr.Length + 1) / 2;

            for (int i = cont; i < arr.Length; i++)
            {
                posInjecao += arr[i];
            }
            posInjecao = arr.Length % 2 == 0 ? posInjecao / cont : posInjecao / (cont - 1);

            // Inclusive windows of 7 to 8 for the pre-injection mean and 3.19 to 3.8 for the
            // post-injection mean.
            CircArAprov = posValor >= 7 && posValor <= 8 && posInjecao >= 3.19f && posInjecao <= 3.8f;
            return CircArAprov;
        }
        /// <summary>
        /// Identical to EscorvaMAN: pressure from 3 up to, but not including, 60.
        /// </summary>
        public bool EscorvaIXRANO(float Corr, float Rot, float Press)
        {
            EscBomba = Press >= 3 && Press < 60;
            return EscBomba;
        }
        public bool DesempenhoIXRANO(float Corr, float Rot, float Press, float DifPress)
        {
            // Inclusive on both ends. For example, 15 passes and 15.1 fails.
            DesempenhoAprov = DifPress <= 15 && DifPress >= 1.6f;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Same exclusive window as DosagemMAN.
        /// </summary>
        public bool DosagemIXRANO(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj > 144.5 && ValInj < 195.5;
            return DosagemAprov;
        }

        /// <summary>
        /// Uses the same half-array averaging and limits as CircArIXRANO, so odd counts skip the
        /// middle reading.
        /// </summary>
        public bool CircArDenox11DAF(float[] Valv20Pre, float[] Valv40Pre, float[] Valv60Pre, float[] Valv80Pre, float[] Valv20Pos, float[] Valv40Pos, float[] Valv60Pos, float[] Valv80Pos)
        {
            float posValor = 0;
            float posInjecao = 0;
            float[] arr = Valv80Pre;
            int cont = arr.Length % 2 == 0 ? arr.Length / 2 : (arr.Length + 1) / 2;
            for (int i = cont; i < arr.Length; i++)
            {
                posValor += arr[i];
            }
            posValor = arr.Length % 2 == 0 ? posValor / cont : posValor / (cont - 1);

            arr = Valv80Pos;
            cont = arr.Length % 2 == 0 ? arr.Length / 2 : (arr.Length + 1) / 2;

            for (int i = cont; i < arr.Length; i++)
            {
                posInjecao += arr[i];
            }
            posInjecao = arr.Length % 2 == 0 ? posInjecao / cont : posInjecao / (cont - 1);

            CircArAprov = posValor >= 7 && posValor <= 8 && posInjecao >= 3.19f && posInjecao <= 3.8f;
            return CircArAprov;
        }
        /// <summary>
        /// Same priming window, 3 inclusive up to 60 exclusive, as the other Escorva checks.
        /// </summary>
        public bool EscorvaDenox11DAF(float Corr, float Rot, float Press)
        {
            EscBomba = Press >= 3 && Press < 60;
            return EscBomba;
        }
        /// <summary>
        /// Same bounded window as DesempenhoIXRANO, from 1.6 to 15 inclusive.
        /// </summary>
        public bool DesempenhoDenox11DAF(float Corr, float Rot, float Press, float DifPress)
        {
            DesempenhoAprov = DifPress <= 15 && DifPress >= 1.6f;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Same exclusive 144.5 to 195.5 dosing window as the MAN and IXRANO checks.
        /// </summary>
        public bool DosagemDenox11DAF(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj > 144.5 && ValInj < 195.5;
            return DosagemAprov;
        }
        /// <summary>
        /// Both pressure and rotation must be in range. For example, Press 9.5 with Rot 1000
        /// passes, while Rot 1300 fails even with good pressure.
        /// </summary>
        public bool DesempenhoMF2(float Corr, float Rot, float Press)
        {
            DesempenhoAprov = Press >= 9.2f && Press <= 10.2f && Rot <= 1250 && Rot >= 950;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Inclusive window from 110 to 140. Like every Dosagem check, it overwrites DosagemAprov,
        /// so the last dosing check run decides the report row.
        /// </summary>
        public bool DosagemMF2(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 110 && ValInj <= 140;
            return DosagemAprov;
        }
        /// <summary>
        /// Inclusive window from 160 to 240.
        /// </summary>
        public bool DosagemEmitec(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 160 && ValInj <= 240;
            return DosagemAprov;
        }
        /// <summary>
        /// Inclusive window from 400 to 500.
        /// </summary>
        public bool DosagemBluetec(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 400 && ValInj <= 500;
            return DosagemAprov;
        }
        /// <summary>
        /// PressDif must lie strictly between -10 and 10. For example, 10 fails here, while
        /// VarPressDenox22 accepts it. The result goes to VarPress.
        /// </summary>
        public bool VarPressDenox21Iveco(float Press, float PressDif)
        {
            VarPress = Press >= 4.8f && PressDif < 10 && PressDif > -10;
            return VarPress;
        }
        /// <summary>
        /// Exclusive window from 93.5 to 126.5.
        /// </summary>
        public bool DosagemDenox21Iveco(float Press, float ValInj)
        {
            DosagemAprov = ValInj > 93.5 && ValInj < 126.5;
            return DosagemAprov;
        }
        /// <summary>
        /// Inclusive window from 8 to 30.
        /// </summary>
        public bool DesempenhoDenox21Iveco(float Press)
        {
            DesempenhoAprov = Press >= 8 && Press <= 30;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Same priming window as the other Escorva checks.
        /// </summary>
        public bool EscorvaDenox21Iveco(float Corr, float Rot, float Press)
        {
            EscBomba = Press >= 3 && Press < 60;
            return EscBomba;
        }
        /// <summary>
        /// The injector name picks the window. Only the exact string "Inj 970" selects 135 to 165.
        /// Any other value, including null, selects 90 to 110.
        /// </summary>
        public bool DosagemDenox21Volvo(float Press, float ValInj, string inj)
        {
            float valI = inj == "Inj 970" ? 135f : 90f;
            float valF = inj == "Inj 970" ? 165f : 110f;
            DosagemAprov = ValInj >= valI && ValInj <= valF;
            return DosagemAprov;
        }
        /// <summary>
        /// Inclusive window from 5 to 30.
        /// </summary>
        public bool DesempenhoDenox21Volvo(float Press)
        {
            DesempenhoAprov = Press>= 5 && Press <= 30;
            return DesempenhoAprov;
        }

        /// <summary>
        /// Inclusive window from 135 to 165.
        /// </summary>
        public bool DosagemDenox22(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 135f && ValInj <= 165f;
            return DosagemAprov;
        }
        /// <summary>
        /// Inclusive window from 198 to 242, the same as DosagemDenox22Meteor.
        /// </summary>
        public bool DosagemDenox226H(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 198f && ValInj <= 242f;
            return DosagemAprov;
        }
        public bool DosagemDenox22Meteor(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 198f && ValInj <= 242f;
            return DosagemAprov;
        }
        /// <summary>
        /// Unlike the other dosing checks, the result goes to DosagemAprovFH4, not DosagemAprov.
        /// The bounds are exclusive.
        /// </summary>
        public bool DosagemFH4Denox22(float Press, float ValInj, string inj)
        {
            
            // Only the exact string "Inj 911" selects 198 to 242. Anything else selects 270 to
            // 330. For example, 300 passes with any other injector and fails with "Inj 911".
            float valI = inj == "Inj 911" ? 198f : 270f;
            float valF = inj == "Inj 911" ? 242f : 330f;
            DosagemAprovFH4 = ValInj > valI && ValInj < valF;
            return DosagemAprovFH4;
        }
        public bool DesempenhoDenox22(float Press)
        {
            // The comparison is strict, so exactly 9 fails here, while the EVO and Lorvenia checks
            // accept 9.
            DesempenhoAprov = Press > 9;
            return DesempenhoAprov;
        }
        /// <summary>
        /// No upper limit: any pressure of 8 or more passes.
        /// </summary>
        public bool DesempenhoDenox22FH4(float Press)
        {
            DesempenhoAprov = Press >= 8;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Both pressure and difference must pass. The difference window is inclusive, so exactly
        /// -10 and 10 are accepted.
        /// </summary>
        public bool VarPressDenox22(float Corr, float Rot, float Press, float DifPress)
        {
            VarPress = Press >= 3 && DifPress <= 10 && DifPress >= -10;
            return VarPress;
        }
        /// <summary>
        /// Inclusive window from 126 to 154.
        /// </summary>
        public bool DosagemDenox22EVO(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 126 && ValInj <= 154;
            return DosagemAprov;
        }
        /// <summary>
        /// GerarRelatorioDenox22EVO passes the same report key as GerarRelatorioDenox22.
        /// </summary>
        public bool DesempenhoDenox22EVO(float Press)
        {
            DesempenhoAprov = Press >= 9;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Decides from pressure alone, at 4 or more, yet writes DosagemAprov, so the report's
        /// dosing row shows this result if it ran last.
        /// </summary>
        public bool BombaTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            DosagemAprov = Press >= 4;
            return DosagemAprov;
        }
        /// <summary>
        /// Exclusive window from 90 to 110, stored in Dosagem12VAprov, a field separate from
        /// DosagemAprov.
        /// </summary>
        public bool Dosagem12VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            Dosagem12VAprov = ValInj > 90 && ValInj < 110;
            return Dosagem12VAprov;
        }
        /// <summary>
        /// Exclusive window from 81 to 99, stored in Dosagem24VAprov.
        /// </summary>
        public bool Dosagem24VTenneco(float Corr, float Rot, float Press, float ValInj)
        {
            Dosagem24VAprov = ValInj > 81 && ValInj < 99;
            return Dosagem24VAprov;
        }
        /// <summary>
        /// Inclusive window from 22.5 to 27.5.
        /// </summary>
        public bool DosagemDenox51(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 22.5 && ValInj <= 27.5;
            return DosagemAprov;
        }
        /// <summary>
        /// The two steps together give a range from 4.9 inclusive to 60 exclusive. For example,
        /// 59.9 passes and 60 fails.
        /// </summary>
        public bool DesempenhoDenox51(float Press)
        {
            DesempenhoAprov = Press >= 4.9f;
            DesempenhoAprov &= Press < 60;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Inclusive window from 40 to 60, shared by the Lorvenia and MF3 dosing checks.
        /// </summary>
        public bool DosagemLorveNia2CCentral(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 40 && ValInj <= 60;
            return DosagemAprov;
        }
        public bool DesempenhoLorveNia2CCentral(float Press)
        {
            DesempenhoAprov = Press >= 9;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Writes the CheckCircuito verdict, not the Rel_CheckCircuito flag behind
        /// TesteCheckCircuito.
        /// </summary>
        public bool CheckCentralLorveNia2(float Press)
        {
            CheckCircuito = Press >= 9;
            return CheckCircuito;
        }
        public bool DosagemLorveNia2SCentral(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 40 && ValInj <= 60;
            return DosagemAprov;
        }
        public bool DesempenhoLorveNiaSCentral(float Press)
        {
            DesempenhoAprov = Press >= 9;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Same 40 to 60 inclusive window as the Lorvenia dosing checks.
        /// </summary>
        public bool MF3DosagemCentral(float Press, float ValInj)
        {
            DosagemAprov = ValInj >= 40 && ValInj <= 60;
            return DosagemAprov;
        }
        public bool MF3DesempenhoCCentral(float Press)
        {
            DesempenhoAprov = Press >= 9;
            return DesempenhoAprov;
        }
        /// <summary>
        /// Same threshold of 9 as CheckCentralLorveNia2, also written to CheckCircuito.
        /// </summary>
        public bool MF3CheckCentral(float Press)
        {
            CheckCircuito = Press >= 9;
            return CheckCircuito;
        }
        /// <summary>
        /// Same pressure threshold of 9 as MF3DesempenhoCCentral.
        /// </summary>
        public bool MF3DesempenhoCentral(float Press)
        {
            DesempenhoAprov = Press >= 9;
            return DesempenhoAprov;
        }

        /// <summary>
        /// Resets every test flag and the text fields. The verdict fields such as CircArAprov keep
        /// their values until overwritten.
        /// </summary>
        public void Clean_Rel()
        {
            // Clearing every flag makes each table row read as not performed until the caller sets
            // the flags again.
            Rel_TesteIdent = false;
            Rel_TesteIdentMotor = false;
            Rel_TesteFalhas = false;
            Rel_TesteSensores = false;
            Rel_TesteCircAr = false;
            Rel_TesteEscSist = false;
            Rel_TesteEscBom = false;
            Rel_TesteDesemp = false;
            Rel_TesteDrenagem = false;
            Rel_TesteDosagem = false;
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

            // Empty strings rather than null, so CreateDocument prints only the label text for
            // each cleared field.
            Rel_Nome_Cliente = "";
            Rel_Bomba = "";
            Rel_Nome_Tecnico = "";
            Rel_FalhaAlegada= "";
            Rel_InicioTeste = "";
            Rel_Ordem = "";
            Rel_Placa = "";
            Rel_Peca = "";
            Rel_Serial = "";
        }

        /// <summary>
        /// Each GerarRelatorioXxx wrapper only forwards a model key to GerarRelatorio. The checks
        /// and properties must already be set, because the report reads the shared fields as they
        /// are at that moment.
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
            // This key is spelled with different letter case from the method name.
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
        public void GerarRelatorioDenox22Meteor()
        {
            // The key passed here is "DenoxMeteor".
            GerarRelatorio("DenoxMeteor");
        }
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
        /// Builds the report as one A4 section: a title, vehicle and service details, a four-column
        /// test table, a signature line and a logo. The test rows come from testesDENOC11IXRANO,
        /// paired by index with the status and verdict arrays.
        /// </summary>
        private Document CreateDocument()
        {
            Document document = new Document();
            Section section = document.AddSection();

            section.PageSetup.PageFormat = PageFormat.A4;

            // An empty first paragraph that sits above the title.
            Paragraph paragraph = section.AddParagraph();

            Style style = document.Styles[StyleNames.Normal];
            // Sets the Normal style font used by paragraphs that do not set their own.
            style.Font.Name = "Arial Unicode MS";

            // The title is centered and bold at 32 pt, with no extra spacing around it.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section headings use 16 pt bold with 1 cm above and below. The detail lines use 12
            // pt.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();


            // Each detail line is a label from a Txt method followed directly by the stored value,
            // with no separator added here.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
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

            // The date is built from separate parts without zero padding. For example, the fifth
            // day of March prints as 5/3/ followed by the year.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the clock when the document is built, also without padding. For
            // example, 14 h 5 min 9 s prints as 14:5:9.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Thin 0.25 pt borders and no left indent, so the table starts at the section margin.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Four equal 4 cm columns, 16 cm in total, for test name, status, verdict and notes.
            MigraDoc.DocumentObjectModel.Tables.Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Header row. The test and verdict headings come from Txt methods, while "Status" and
            // "OBS" are fixed text.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Status text per test, either performed or not performed, taken from the Rel_Teste
            // flags at build time.
            string ts1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string ts3 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string ts4 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string ts5 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string ts6 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string ts7 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string ts8 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string ts9 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string ts10 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            // Nine entries in table order: identification, faults, sensors, air circuit, system
            // priming, pump priming, performance, drainage and dosing.
            string[] tests = { ts1, ts3, ts4, ts5, ts6, ts7, ts8, ts9, ts10 };
            
            string reprov1 = Rel_TesteIdent ? "---" : "---";
            string reprov2 = Rel_TesteIdent ? "---" : "---";
            string reprov3 = Rel_TesteIdent ? "---" : "---";

            string reprov6;
            // When the pump priming test is flagged, either value of EscBomba gives "---" in this
            // column.
            if (Rel_TesteEscBom)
            {
                reprov6 = EscBomba ? "---" : "---";
            }
            else
            {
                reprov6 = "---";
            }

            string reprov4;
            // The verdict reflects whichever CircAr check last wrote CircArAprov. If none ran, it
            // shows that field's current value.
            if (Rel_TesteCircAr)
            {
                reprov4 = CircArAprov ? TxtAprovado() : TxtReprovado();
            }
            else
            {
                reprov4 = "---";
            }
            string reprov9;
            // DosagemAprov holds the result of the last check that wrote it, which may be any
            // Dosagem method or BombaTenneco.
            if (Rel_TesteDosagem)
            {
                reprov9 = DosagemAprov ? TxtAprovado() : TxtReprovado();
            }
            else
            {
                reprov9 = "---";
            }
            string reprov8;
            // DesempenhoAprov likewise holds the last Desempenho result written, whatever the
            // model.
            if (Rel_TesteDesemp)
            {
                reprov8 = DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            }
            else
            {
                reprov8 = "---";
            }
            // The order must match tests and testesDENOC11IXRANO row by row. Index 3 is the air
            // circuit, 5 pump priming, 6 performance and 8 dosing.
            string[] reprov = { reprov1, reprov2, reprov3, reprov4, reprov2, reprov6, reprov8, reprov3, reprov9 };

            // testesDENOC11IXRANO must not have more than nine entries, the length of tests and
            // reprov. A longer array throws IndexOutOfRangeException, and a shorter one drops the
            // last rows.
            for (int i = 0; i < testesDENOC11IXRANO.Length; i++)
            {
                Row row2 = table.AddRow();
                // Column 0 takes the test name, 1 the status, 2 the verdict, and 3 is left empty
                // for handwritten notes.
                row2.Cells[0].AddParagraph(testesDENOC11IXRANO[i]);
                row2.Cells[1].AddParagraph(tests[i]);
                row2.Cells[2].AddParagraph(reprov[i]);
                row2.Cells[3].AddParagraph("");
            }

            // An empty centered paragraph with three line breaks, which leaves space above the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The signature line, with the technician's name and a localized suffix centered
            // beneath it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is loaded from a fixed absolute path and drawn centered at 250 by 100
            // points.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            // The caller receives an unrendered Document. Turning it into a file is left to the
            // caller.
            return document;
        }
        
    }
}
