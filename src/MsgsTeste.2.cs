/*
 * Holds the one-character and one-byte command codes for the pump tests, one small set per pump
 * family. Most are char constants kept private and exposed through static read-only properties. A
 * few groups are public constants instead, so callers can use them as switch case labels.
 * Printable ASCII chars cover the older families, chars 0xD0 to 0xEE cover DAF, Lorvenia 2 and
 * Albonair, and Ixrano Super and Bradeto fase 3 are public byte constants. The DENOX6 HD set
 * repeats the DENOX2.2 chars, and 'y' is the value of two names; apart from those, each char value
 * appears once.
 */
namespace PumpConection
{
    /// <summary>
    /// Static, so it is never instantiated. Every member is a compile-time constant or a getter
    /// that returns one, so reading a code has no side effects and needs no setup or call order.
    /// </summary>
    public static class MsgsTeste
    {
        #region Ixrano Super
        /// <summary>
        /// FormBombaIxranoSuper sends these as one raw byte and uses them as case labels on a
        /// byte, so they are byte constants. 189, 190 and 192 are the dosing variants that
        /// DosagemIxranoSuper judges (24 V, 12 V, system dosing); the dosing video is picked by
        /// 0xC0 and 0xBD. 185 is the form's starting priming byte. None of them is a
        /// FormEscolhaInjetores code (163..182).
        /// </summary>
        public const byte IxranoSuperMANTestdrivEscorBomba25V = 185;
        /// <summary>
        /// In hex this group runs from 0xB9 to 0xC0, with 191 (0xBF) left unassigned. That places
        /// it just above the Bradeto fase 3 bytes, which end at 0xB7, and below the DAF block,
        /// which starts at 0xD0. A new byte code should keep clear of all of these, because once a
        /// single byte has been written it carries nothing to show which group it came from.
        /// </summary>
        public const byte IxranoSuperInjetores = 186;
        public const byte IxranoSuperMANValvLimitePressaoTest2a = 187;
        public const byte IxranoSuperMANValvLimitePressaoTest2b = 188;
        public const byte IxranoSuperMANDosagemArTestDosador24V6bar = 189;
        public const byte IxranoSuperMANDosagemArTestDosador12V6bar = 190;
        public const byte IxranoSuperMANTestdrivDoseamentSist = 192;
        #endregion Ixrano Super

        #region Variaveis
        /// <summary>
        /// This has the same value, 'y', as MgsTesteFinalizar on the next line.
        /// Denox222TesteCompleto and Finalizar therefore return the same char, and the receiving
        /// side sees the same byte for both.
        /// </summary>
        private const char mgsTesteDenox222TesteCompleto = 'y';
        private const char MgsTesteFinalizar = 'y';

        #region FH3
        //  DENOX1.1 SCN
 
        //Identificacao
        private const char MgsTesteDenox11IxranoIden = 'U';
        /// <summary>
        /// 'X' reads and 'Y' clears Ixrano faults. MAN clears with '*' and has no separate
        /// read-fault code in this class.
        /// </summary>
        private const char MgsTesteDenox11IxranoFalha = 'X';
        private const char MgsTesteDenox11IxranoApagarFalha = 'Y';
        private const char MgsTesteDenox11IxranoSensores = 'S';
        /// <summary>
        /// Punctuation chars such as '(' and ')' act as codes exactly as letters do. Each is a
        /// single char, and its numeric value is what identifies the test.
        /// </summary>
        private const char MgsTesteDenox11IxranoCircAr = '(';
        private const char MgsTesteDenox11IxranoEscorvaSist = 'B';
        private const char MgsTesteDenox11IxranoEscorvaBomba = 'A';
        private const char MgsTesteDenox11IxranoDesempen = 'b';
        private const char MgsTesteDenox11IxranoDosagemBaixa = 'a';
        private const char MgsTesteDenox11IxranoDosagemAlta = 'C';        
        private const char MgsTesteDenox11IxranoDrenagem = ')';
        /// <summary>
        /// These are exposed under the prefixed names MgsTesteDenox11IxranoCalibracao and
        /// MgsTesteDenox11IxranoCalibracaoPressao, unlike the short names used by the rest of this
        /// group.
        /// </summary>
        private const char _MgsTesteDenox11IxranoCalibracao = '+';
        private const char _MgsTesteDenox11IxranoCalibracaoPressao = '-';

        //DENOX1.1 MAN
        private const char MgsTesteDenox11MANIden = 'P';
        private const char MgsTesteDenox11MANSensores = 'c';
        private const char MgsTesteDenox11MANFalhasApagar = '*';
        private const char MgsTesteDenox11MANCircAr = '$';
        private const char MgsTesteDenox11MANEscorvaSist = '@';
        private const char MgsTesteDenox11MANEscorvaBomba = '!';
        private const char MgsTesteDenox11MANDesempen = '#';
        private const char MgsTesteDenox11MANDosagemAlta = '&';
        private const char MgsTesteDenox11MANDrenagem = '%';
        /// <summary>
        /// Digits are commands too. '1' is used here, '2' to '6' belong to Bradeto and '7' to '0'
        /// to DENOX5.1, so all ten decimal digits are taken.
        /// </summary>
        private const char _MgsTesteDenox11MANCalibracaoPressao = '1';
        private const char _MgsTesteDenox11MANCalibracao = '=';
        #endregion FH3

        #region FH4
        //  DENOX2.1 VOLVO

        //Identificacao
        private const char msgTesteDenox21VolvoFalha = 'H';
        private const char msgTesteDenox21VolvoFabricante = 'D';
        private const char msgTesteDenox21VolvoPurga = 'N';
        private const char msgTesteDenox21VolvoApagaMemoria = 'I';
        private const char msgTesteDenox21VolvoDesempenho = 'K';
        private const char msgTesteDenox21VolvoDosagem = 'L';
        private const char msgTesteDenox21VolvoSensores = 'V';

        //  DENOX2.1 IVECO
        //Identificacao
        private const char msgTesteDenox21IvecoEscorva = 'e';
        private const char msgTesteDenox21IvecoDesempenho = 'z';
        private const char msgTesteDenox21IvecoSensores = 'v';
        private const char msgTesteDenox21IvecoInjetor = 'w';
        private const char msgTesteDenox21IvecoVariPressao = 'x';
        private const char msgTesteDenox21IvecoValvula = 't';
        private const char msgTesteDenox21IvecoDosagem = 'u';


        //  DENOX2.1 BRADETO
        //Identificacao
        private const char mgsTesteBradetoFase2Identificacao = '2';

        //Falha
        private const char mgsTesteBradetoFase2Falhas = '3';
        private const char mgsTesteBradetoFase2Reset = '4';

        //Operacao
        private const char MgsTesteBradetoFAse2DosagemAlta = 'Q';
        private const char MgsTesteBradetoFase2Drenagem = 'O';

        private const char mgsTesteBradetoFase2Operacao = '5';
        private const char mgsTesteBradetoFase2Calibracao = '6';
        private const char mgsTesteBradetoFase2Desempenho = 'Z';
      
        //  DENOX2.2 e 4.1 
        //Identificacao
        private const char mgsTesteDenox222Dosagem = 'j';
        private const char mgsTesteDenox222DosagemFH4 = 'd';
        private const char mgsTesteDenox222Desempenho = 'g';
        private const char mgsTesteDenox222Injetor = 'h';
        private const char mgsTesteDenox222Valvula = 'i';
        private const char mgsTesteDenox222VariPressao = 'k';
        private const char mgsTesteDenox222Escorva = 's';
        /// <summary>
        /// 'Á' is U+00C1, the one code in this group outside the ASCII range. Converted with (byte)
        /// it gives 0xC1.
        /// </summary>
        private const char mgsTesteDenox222Identificacao = 'Á';

        //  DENOX6 HD
        //Identificacao
        private const char mgsTesteDenox6HDDosagem = 'j';
        private const char mgsTesteDenox6HDDosagemFH4 = 'd';
        private const char mgsTesteDenox6HDDesempenho = 'g';
        private const char mgsTesteDenox6HDInjetor = 'h';
        private const char mgsTesteDenox6HDValvula = 'i';
        private const char mgsTesteDenox6HDVariPressao = 'k';
        private const char mgsTesteDenox6HDEscorva = 's';
        /// <summary>
        /// The complete test has a code of its own: 'y' would stop the bench instead.
        /// </summary>
        private const char mgsTesteDenox6HDTesteCompleto = 'W';

        //  DENOX Tenneco
        //Identificacao
        private const char msgTesteTennecoBomba = 'o';
        private const char msgTesteTennecoInjetor = 'q';
        private const char msgTesteTennecoEscorva = 'R';
        private const char msgTesteTennecoDosagem12V = 'r';
        private const char msgTesteTennecoDosagem24V = 'J';

        //  DENOX Bluetec
        //Identificacao
        private const char mgsTesteBluetecBomba = 'l';
        private const char mgsTesteBluetecInjetor = 'm';
        private const char mgsTesteBluetecDosagem = 'n';
        /// <summary>
        /// 'M' is the only uppercase Bluetec code. It is distinct from 'm', the injector code.
        /// </summary>
        private const char mgsTesteBluetecEscorva = 'M';


        //  DENOX Emitec
        //Identificacao
         private const char msgTesteEmitecFalha = '_';
         private const char msgTesteEmitecDosagem = 'f';
         private const char msgTesteEmitecValvula = 'T';    
         private const char msgTesteEmitecBomba = 'p';      

        //  DAF (TestesDAF)
        /// <summary>
        /// The DAF, Lorvenia 2 and Albonair screens had no codes of their own. They take single
        /// bytes 0xD0 to 0xEE, a range no other pump here uses; FormBombaBase writes each as one
        /// raw byte.
        /// </summary>
        private const char msgTesteDAFIdentificacao = (char)0xD0;
        /// <summary>
        /// Each value is below 0x100, so casting the char to byte gives the same number back. For
        /// example, (byte)msgTesteDAFFalhas is 0xD1.
        /// </summary>
        private const char msgTesteDAFFalhas = (char)0xD1;
        private const char msgTesteDAFEscorvaBomba = (char)0xD2;
        private const char msgTesteDAFDesempenho = (char)0xD3;
        private const char msgTesteDAFSensores = (char)0xD4;
        private const char msgTesteDAFCheckCircAcionamento = (char)0xD5;
        private const char msgTesteDAFInjetor = (char)0xD6;
        private const char msgTesteDAFDosagemBaixa = (char)0xD7;
        private const char msgTesteDAFValvulaPRV = (char)0xD8;
        private const char msgTesteDAFCircuitoAr = (char)0xD9;
        private const char msgTesteDAFDosagemAlta = (char)0xDA;
        /// <summary>
        /// DAF has both a Falhas code (0xD1) and a LerFalhas code (0xDB). Its twelve codes fill
        /// 0xD0 to 0xDB with no gaps.
        /// </summary>
        private const char msgTesteDAFLerFalhas = (char)0xDB;

        //  Lorvenia 2 Ixrano (TestesLorvenia2Ixrano)
        private const char msgTesteLorvenia2Identificacao = (char)0xDC;
        private const char msgTesteLorvenia2Falhas = (char)0xDD;
        private const char msgTesteLorvenia2EscorvaBomba = (char)0xDE;
        private const char msgTesteLorvenia2Desempenho = (char)0xDF;
        private const char msgTesteLorvenia2Sensores = (char)0xE0;
        private const char msgTesteLorvenia2CheckCircAcionamento = (char)0xE1;
        private const char msgTesteLorvenia2Injetor = (char)0xE2;
        private const char msgTesteLorvenia2DosagemBaixa = (char)0xE3;
        private const char msgTesteLorvenia2Valv4x2 = (char)0xE4;
        private const char msgTesteLorvenia2DosagemAlta = (char)0xE5;
        private const char msgTesteLorvenia2LerFalhas = (char)0xE6;

        //  Albonair Volvo (TestesAlbonair)
        private const char msgTesteAlbonairDrenagem = (char)0xE8;
        private const char msgTesteAlbonairEnchimento = (char)0xE9;
        private const char msgTesteAlbonairSensores = (char)0xEA;
        private const char msgTesteAlbonairSistemaAr = (char)0xEB;
        private const char msgTesteAlbonairDosagem = (char)0xEC;
        private const char msgTesteAlbonairCircuitoAr = (char)0xED;
        private const char msgTesteAlbonairLerFalhas = (char)0xEE;
        #endregion FH4

        #endregion Variaveis


        //Getters
        #region gets
        //Funcoes Globais
        public static char Denox222TesteCompleto { get { return mgsTesteDenox222TesteCompleto; } }
        public static char Finalizar { get { return MgsTesteFinalizar; } }

        //DENOX1.1 SCa

        //Identificacao
        public static char Denox11IxranoIden { get { return MgsTesteDenox11IxranoIden; } }
        public static char Denox11IxranoFalha { get { return MgsTesteDenox11IxranoFalha; } }
        public static char Denox11IxranoApagarFalha { get { return MgsTesteDenox11IxranoApagarFalha; } }
        public static char Denox11IxranoSensores { get { return MgsTesteDenox11IxranoSensores; } }
        public static char Denox11IxranoCircAr { get { return MgsTesteDenox11IxranoCircAr; } }
        public static char Denox11IxranoEscorvaSist { get { return MgsTesteDenox11IxranoEscorvaSist; } }
        public static char Denox11IxranoEscorvaBomba { get { return MgsTesteDenox11IxranoEscorvaBomba; } }
        public static char Denox11IxranoDesempen { get { return MgsTesteDenox11IxranoDesempen; } }
        public static char Denox11IxranoDosagemBaixa { get { return MgsTesteDenox11IxranoDosagemBaixa; } }
        public static char Denox11IxranoDosagemAlta { get { return MgsTesteDenox11IxranoDosagemAlta; } }
        public static char Denox11IxranoDrenagem { get { return MgsTesteDenox11IxranoDrenagem; } }
        /// <summary>
        /// These two getters keep the Mgs prefix, because the matching private fields carry an
        /// underscore instead. Callers must use these exact names.
        /// </summary>
        public static char MgsTesteDenox11IxranoCalibracao { get { return _MgsTesteDenox11IxranoCalibracao; } }
        public static char MgsTesteDenox11IxranoCalibracaoPressao { get { return _MgsTesteDenox11IxranoCalibracaoPressao; } }

        //DENOX1.1 MAN 
        //Identificacao
        public static char Denox11MANIden { get { return MgsTesteDenox11MANIden; } }
        /// <summary>
        /// Declared as a public const rather than a property, so it can be a switch case label. C#
        /// copies a const's value into each caller at compile time, so another assembly using it
        /// must be rebuilt if the value changes.
        /// </summary>
        public const char Denox11MANSensores = MgsTesteDenox11MANSensores;
        public const char Denox11MANFalhasApagar = MgsTesteDenox11MANFalhasApagar;
        public static char Denox11MANCircAr { get { return MgsTesteDenox11MANCircAr; } }
        public static char Denox11MANEscorvaSist { get { return MgsTesteDenox11MANEscorvaSist; } }
        public static char Denox11MANEscorvaBomba { get { return MgsTesteDenox11MANEscorvaBomba; } }
        public static char Denox11MANDesempen { get { return MgsTesteDenox11MANDesempen; } }
        public static char Denox11MANDosagemAlta { get { return MgsTesteDenox11MANDosagemAlta; } }
        public static char Denox11MANDrenagem { get { return MgsTesteDenox11MANDrenagem; } }
        /// <summary>
        /// Returns the digit '1', which is distinct from '=' returned just below.
        /// </summary>
        public static char MgsTesteDenox11MANCalibracaoPressao { get { return _MgsTesteDenox11MANCalibracaoPressao; } }
        public static char MgsTesteDenox11MANCalibracao { get { return _MgsTesteDenox11MANCalibracao; } }


        //DENOX2.1 VOLVO
        //Identificacao
        public static char Denox21VolvoFalha { get { return msgTesteDenox21VolvoFalha; } }
        public static char Denox21VolvoFabricante { get { return msgTesteDenox21VolvoFabricante; } }
        public static char Denox21VolvoPurga { get { return msgTesteDenox21VolvoPurga; } }
        public static char Denox21VolvoApagaMemoria { get { return msgTesteDenox21VolvoApagaMemoria; } }
        public static char Denox21VolvoDesempenho { get { return msgTesteDenox21VolvoDesempenho; } }
        public static char Denox21VolvoDosagem { get { return msgTesteDenox21VolvoDosagem; } }
        public static char Denox21VolvoSensores { get { return msgTesteDenox21VolvoSensores; } }

        //DENOX2.1 IVECO
        //Identificacao
        public static char Denox21IvecoEscorva { get { return msgTesteDenox21IvecoEscorva; } }
        public static char Denox21IvecoDesempenho { get { return msgTesteDenox21IvecoDesempenho; } }
        public static char Denox21IvecoSensores { get { return msgTesteDenox21IvecoSensores; } }
        public static char Denox21IvecoInjetor { get { return msgTesteDenox21IvecoInjetor; } }
        public static char Denox21IvecoVariPressao { get { return msgTesteDenox21IvecoVariPressao; } }
        public static char Denox21IvecoValvula { get { return msgTesteDenox21IvecoValvula; } }
        public static char Denox21IvecoDosagem { get { return msgTesteDenox21IvecoDosagem; } }

        //DENOX2.1 BRADETO
        //Operacao
        public static char MgsTesteBradetoFase2DosagemAlta { get { return MgsTesteBradetoFAse2DosagemAlta; } }
        public static char MgsTesteBradetoFase2Drenag { get { return MgsTesteBradetoFase2Drenagem; } }
        public static char MgsTesteBradetoFase2Calibracao{ get { return mgsTesteBradetoFase2Calibracao; } }
        public static char MgsTesteBradetoFase2Operacao { get { return mgsTesteBradetoFase2Operacao; } }
        public static char MgsTesteBradetoFase2Desempenho { get { return mgsTesteBradetoFase2Desempenho; } }
        //Falha
        public static char MgsTesteBradetoFase2Falhas { get { return mgsTesteBradetoFase2Falhas; } }
        //Identificacao
        public static char MgsTesteBradetoFase2Identificacao { get { return mgsTesteBradetoFase2Identificacao; } }
        public static char MgsTesteBradetoFase2Reset { get { return mgsTesteBradetoFase2Reset; } }


        //DENOX2.2 e 4.1  
        //Identificacao
        public const char Denox222Dosagem = mgsTesteDenox222Dosagem;
        public const char Denox222DosagemFH4 = mgsTesteDenox222DosagemFH4;
        public const char Denox222Desempenho = mgsTesteDenox222Desempenho;
        public const char Denox222Injetor = mgsTesteDenox222Injetor;
        public const char Denox222Valvula = mgsTesteDenox222Valvula;
        public const char Denox222VariPressao = mgsTesteDenox222VariPressao;
        public const char Denox222Escorva = mgsTesteDenox222Escorva;
        public const char Denox222Identificacao = mgsTesteDenox222Identificacao;

        //DENOX HD 
        //Identificacao
        public static char Denox6HDDosagem { get { return mgsTesteDenox6HDDosagem; } }
        public static char Denox6HDDosagemFH4 { get { return mgsTesteDenox6HDDosagemFH4; } }
        public static char Denox6HDDesempenho { get { return mgsTesteDenox6HDDesempenho; } }
        public static char Denox6HDInjetor { get { return mgsTesteDenox6HDInjetor; } }
        public static char Denox6HDValvula { get { return mgsTesteDenox6HDValvula; } }
        public static char Denox6HDVariPressao { get { return mgsTesteDenox6HDVariPressao; } }
        public static char Denox6HDEscorva { get { return mgsTesteDenox6HDEscorva; } }
        /// <summary>
        /// This returns 'W' rather than the 'y' returned by Denox222TesteCompleto.
        /// </summary>
        public static char Denox6HDTesteCompleto { get { return mgsTesteDenox6HDTesteCompleto; } }

        //DENOX TENNECO     
        //Identificacao
        public static char TennecoBomba { get { return msgTesteTennecoBomba; } }
        public static char TennecoInjetor { get { return msgTesteTennecoInjetor; } }
        public static char TennecoEscorva { get { return msgTesteTennecoEscorva; } }
        public static char TennecoDosagem12V { get { return msgTesteTennecoDosagem12V; } }
        public static char TennecoDosagem24V { get { return msgTesteTennecoDosagem24V; } }
        public static char BluetecBomba { get { return mgsTesteBluetecBomba; } }
        public static char BluetecInjetor { get { return mgsTesteBluetecInjetor; } }
        public static char BluetecDosagem { get { return mgsTesteBluetecDosagem; } }
        public static char BluetecEscorva { get { return mgsTesteBluetecEscorva; } }

        public static char EmitecFalha { get { return msgTesteEmitecFalha; } }
        public static char EmitecDosagem { get { return msgTesteEmitecDosagem; } }
        public static char EmitecValvula { get { return msgTesteEmitecValvula; } }
        public static char EmitecBomba { get { return msgTesteEmitecBomba; } }

        //DAF
        public static char DAFIdentificacao { get { return msgTesteDAFIdentificacao; } }
        public static char DAFFalhas { get { return msgTesteDAFFalhas; } }
        public static char DAFEscorvaBomba { get { return msgTesteDAFEscorvaBomba; } }
        public static char DAFDesempenho { get { return msgTesteDAFDesempenho; } }
        public static char DAFSensores { get { return msgTesteDAFSensores; } }
        public static char DAFCheckCircAcionamento { get { return msgTesteDAFCheckCircAcionamento; } }
        public static char DAFInjetor { get { return msgTesteDAFInjetor; } }
        public static char DAFDosagemBaixa { get { return msgTesteDAFDosagemBaixa; } }
        public static char DAFValvulaPRV { get { return msgTesteDAFValvulaPRV; } }
        public static char DAFCircuitoAr { get { return msgTesteDAFCircuitoAr; } }
        public static char DAFDosagemAlta { get { return msgTesteDAFDosagemAlta; } }
        public static char DAFLerFalhas { get { return msgTesteDAFLerFalhas; } }

        //LORVENIA 2 IXRANO
        public static char Lorvenia2Identificacao { get { return msgTesteLorvenia2Identificacao; } }
        public static char Lorvenia2Falhas { get { return msgTesteLorvenia2Falhas; } }
        public static char Lorvenia2EscorvaBomba { get { return msgTesteLorvenia2EscorvaBomba; } }
        public static char Lorvenia2Desempenho { get { return msgTesteLorvenia2Desempenho; } }
        public static char Lorvenia2Sensores { get { return msgTesteLorvenia2Sensores; } }
        public static char Lorvenia2CheckCircAcionamento { get { return msgTesteLorvenia2CheckCircAcionamento; } }
        public static char Lorvenia2Injetor { get { return msgTesteLorvenia2Injetor; } }
        public static char Lorvenia2DosagemBaixa { get { return msgTesteLorvenia2DosagemBaixa; } }
        public static char Lorvenia2Valv4x2 { get { return msgTesteLorvenia2Valv4x2; } }
        public static char Lorvenia2DosagemAlta { get { return msgTesteLorvenia2DosagemAlta; } }
        public static char Lorvenia2LerFalhas { get { return msgTesteLorvenia2LerFalhas; } }

        //ALBONAIR VOLVO
        public static char AlbonairDrenagem { get { return msgTesteAlbonairDrenagem; } }
        public static char AlbonairEnchimento { get { return msgTesteAlbonairEnchimento; } }
        public static char AlbonairSensores { get { return msgTesteAlbonairSensores; } }
        public static char AlbonairSistemaAr { get { return msgTesteAlbonairSistemaAr; } }
        public static char AlbonairDosagem { get { return msgTesteAlbonairDosagem; } }
        public static char AlbonairCircuitoAr { get { return msgTesteAlbonairCircuitoAr; } }
        public static char AlbonairLerFalhas { get { return msgTesteAlbonairLerFalhas; } }

        #endregion gets

        /// <summary>
        /// The DENOX5.1 getters come before the fields they return. C# allows a constant to be used
        /// above its declaration within the same class, so the order has no effect.
        /// </summary>
        public static char MsgDenox51Identificacao { get { return msgDenox51Identificacao; } }
        public static char MsgDenox51LerFalhas { get { return msgDenox51LerFalhas; } }
        public static char MsgDenox51ApagarFalhas { get { return msgDenox51ApagarFalhas; } }
        public static char MsgDenox51Escorva { get { return msgDenox51Escorva; } }
        public static char MsgDenox51Desempenho { get { return msgDenox51Desempenho; } }
        public static char MsgDenox51Injetor { get { return msgDenox51Injetor; } }
        public static char MsgDenox51Dosagem { get { return msgDenox51Dosagem; } }

        /// <summary>
        /// These seven DENOX5.1 codes split reading faults ('&lt;') from clearing them (':'). They
        /// also take the last four decimal digits.
        /// </summary>
        private const char msgDenox51Identificacao = '>';
        private const char msgDenox51LerFalhas = '<';
        private const char msgDenox51ApagarFalhas = ':';
        private const char msgDenox51Escorva = '7';
        private const char msgDenox51Desempenho = '8';
        private const char msgDenox51Injetor = '9';
        private const char msgDenox51Dosagem = '0';

        #region Bradeto fase 3 (MF3)
        /// <summary>
        /// Byte commands of FormBradetoFase3, written as one raw byte and used as case labels on a
        /// byte. The priming, injector, performance and dosing bytes are the ones
        /// FormEscolhaInjetores returns per injector (163/177, 165, 164/178, 166/182/179) and the
        /// codes DesempenhoLorveNia2CCentral and DosagemMF3 judge; the others are inferred, each a
        /// free byte of the same 0xA3..0xB7 range.
        /// </summary>
        public const byte ECU_ComanEscorveBomba = 0xA3;
        public const byte ECU_ComandDesempenho2CapSens = 0xA4;
        public const byte ECU_ComandoInjetor_BE3 = 0xA5;
        public const byte ECU_ComanDosagem2CapSens = 0xA6;
        public const byte ECU_ComanEscorveBombaCentral = 0xA7;
        public const byte ECU_ComanDosagem2CapSensCentral = 0xA8;
        public const byte ECU_ComandValvulaPRV = 0xA9;
        public const byte Bomba_Ident = 0xAA;
        public const byte Bomba_Falhas = 0xAB;
        public const byte Bomba_ApagarFalhas = 0xAC;
        public const byte ECU_ComanSensoresLeitura = 0xAD;
        public const byte ECU_ComandCheckCircuitoAcionamento = 0xAE;
        public const byte ECU_ComanEscorveBomba_BE3 = 0xB1;
        public const byte ECU_ComandDesempenho1CapSens_BE3 = 0xB2;
        public const byte ECU_ComanDosagem1CapSens_BE3 = 0xB3;
        /// <summary>
        /// In most pairs the _BE3 variant sits in the upper block, such as priming 0xA3 versus
        /// 0xB1. The injector pair runs the other way: ECU_ComandoInjetor is 0xB4, while
        /// ECU_ComandoInjetor_BE3 is 0xA5.
        /// </summary>
        public const byte ECU_ComandoInjetor = 0xB4;
        public const byte ECU_ComandDesempenho2CapSens_BE3 = 0xB5;
        public const byte ECU_ComanDosagem2CapSens_BE3 = 0xB6;
        /// <summary>
        /// 0xB7 is the highest byte in this group. The one-sensor performance and dosing commands
        /// exist only as _BE3 variants, 0xB2 and 0xB3.
        /// </summary>
        public const byte ECU_ComandValvulaPRV_BE3 = 0xB7;
        #endregion
    }
}
