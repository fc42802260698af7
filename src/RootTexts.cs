/*
 * Defines a contract for interface texts as abstract, parameterless methods that each return a
 * string, so code holding a RootTexts reference can fetch any label without knowing which subclass
 * answers. PTBRTexts overrides all of them with fixed Portuguese literals. There are no fields and
 * no shared state; the whole contract is the returned text, including the spacing and punctuation
 * that callers rely on when joining values. Adding a member here breaks compilation of each
 * subclass until it overrides the new one.
 */
namespace PumpConection
{
    /// <summary>
    /// Because the class is abstract it cannot be created directly; a concrete subclass such as
    /// PTBRTexts must exist and be chosen before any text is read.
    /// </summary>
    public abstract class RootTexts
    {
        /// <summary>
        /// Report field group, through TecnicoResponsável. In PTBRTexts, NomeCliente, NomeTecnico,
        /// SerialEquipamento, OrdemServiço, Teste, NumeroSerialPeça, PartNumber and Data end in ":
        /// ", so an implementation that drops that ending joins label and value with no gap.
        /// </summary>
        public abstract string Dadosteste();

        public abstract string NomeCliente();

        public abstract string NomeTecnico();

        public abstract string SerialEquipamento();

        public abstract string OrdemServiço();

        public abstract string Teste();

        /// <summary>
        /// NumeroSerialPeça and PartNumber are declared together but are separate members;
        /// PTBRTexts gives them different wording.
        /// </summary>
        public abstract string NumeroSerialPeça();
        public abstract string PartNumber();

        public abstract string Data();

        public abstract string DadosObtidosTeste();

        public abstract string Parametro();

        public abstract string ValorObtido();

        public abstract string ValorEsperado();

        /// <summary>
        /// Identifiers with ç, ã or á, such as this one, OrdemServiço and TecnicoResponsável, must
        /// be spelled the same in each override, or the override will not match.
        /// </summary>
        public abstract string Aprovação();

        public abstract string FotosSensores();

        public abstract string ValoresObtidosTestes();

        public abstract string Avarias();

        public abstract string Observações();

        /// <summary>
        /// Resultados and Resultado are distinct members; in PTBRTexts the first returns a singular
        /// text with a colon and the second an upper-case plural, so callers pick by the text they
        /// need.
        /// </summary>
        public abstract string Resultados();

        public abstract string Resultado();

        /// <summary>
        /// In PTBRTexts this text starts with ", ", which makes it a suffix placed after another
        /// value rather than a prefix.
        /// </summary>
        public abstract string TecnicoResponsável();

        /// <summary>
        /// Connection group: Conectar, Conectando, Desconectar and Procurar; PTBRTexts keeps a
        /// space after the ellipsis in Conectando.
        /// </summary>
        public abstract string Conectar();
        public abstract string Conectando();

        public abstract string Desconectar();
        public abstract string Procurar();
        /// <summary>
        /// Sensor and fault words: PTBRTexts returns Aquecedor and Celula with a trailing space for
        /// an appended value, and the three circuit-fault texts in lower case.
        /// </summary>
        public abstract string Oxigenio();
        public abstract string Temperatura();
        public abstract string Aquecedor();
        public abstract string Celula();
        public abstract string Pressao();
        public abstract string Ok();
        public abstract string CurtoNegativo();
        public abstract string CurtoPositivo();

        public abstract string CircuitoAberto();

        public abstract string AvisoNaoDesligueSensorTest();

		public abstract string GerarRelatorio();

		public abstract string Relatorio();

        /// <summary>
        /// TesteSondaBancada ends the first group, which is not sorted; the declarations from
        /// Aguarde onward are sorted.
        /// </summary>
        public abstract string TesteSondaBancada();

        /// <summary>
        /// Members from here to Voltar are in ordinal, case-sensitive order with uppercase letters
        /// first: DOSAGEM and DTC precede DataGravacaoSoftware, and PressaoReal precedes Pressão
        /// because a sorts before ã. PTBRTexts lists its overrides in the same order, so a new
        /// member placed by that rule lines up in both files.
        /// </summary>
        public abstract string Aguarde();

        public abstract string ApagandoFalhas();

        public abstract string ApagarFalhas();

        public abstract string AquecedorMangueiras();

        public abstract string Ativa();

        public abstract string AvisoAbrirRetorno();

        public abstract string AvisoDesejaSair();

        public abstract string AvisoEncerreTesteSair();

        public abstract string AvisoRealizeTestesRelatorio();

        public abstract string AvisoRelatorioEmProgresso();

        public abstract string Bateria();

        public abstract string Bomba();

        public abstract string BombaNumero();

        public abstract string BradetoFase3();

        public abstract string Calibracao();

        public abstract string CalibracaoMotor();

        public abstract string CalibracaoValvAr();

        public abstract string CircuitoAr();

        public abstract string ComCentral();

        public abstract string ComFalhas();

        public abstract string ComSemCentral();

        public abstract string ComunicacaoEstabelecida();

        public abstract string ConectadoManualmente();

        public abstract string ConexaoAutomatica();

        public abstract string ConfigRelatorio();

        public abstract string Configurando();

        public abstract string Corrente();

        public abstract string CorrenteA();

        /// <summary>
        /// DOSAGEM and Dosagem differ only in case; C# treats them as two members, and each
        /// subclass has to override both.
        /// </summary>
        public abstract string DOSAGEM();

        public abstract string DTC();

        public abstract string DataGravacaoSoftware();

        public abstract string De();

        public abstract string Descricao();

        public abstract string DesejaAjudaConexao();

        public abstract string DesejaFecharLogTeste();

        public abstract string Desempenho();

        public abstract string DesempenhoVariacaoPressao();

        public abstract string DesligueAChave();

        public abstract string DesligueBotaoChicote();

        public abstract string DesligueLiguePump();

        public abstract string Dosagem();

        public abstract string DosagemFH4();

        public abstract string Drenagem();

        public abstract string EmPreparacao();

        public abstract string Enchimento();

        public abstract string ErroAbrirPorta();

        public abstract string EscolhaInjetor();

        public abstract string EscorvaBomba();

        public abstract string EscorvaSistema();

        public abstract string Fabricante();

        public abstract string Falhas();

        /// <summary>
        /// Members ending in DoisPontos pair with a base member (Falhas, NivelARLA, Rotacao,
        /// TempARLA, TensaoBateria); PTBRTexts returns the base text followed by ": ".
        /// </summary>
        public abstract string FalhasDoisPontos();

        public abstract string Fechar();

        public abstract string FecheRetornoBico();

        public abstract string FecheRetornoBomba();

        public abstract string Finalizar();

        public abstract string FinalizarRelatorio();

        public abstract string ForcaN();

        public abstract string FuelMap();

        public abstract string GravarRelatorio();

        public abstract string Hardware();

        public abstract string ID();

        public abstract string IDMF3();

        public abstract string IDUnidade();

        public abstract string Identificacao();

        public abstract string IdentificacaoBomba();

        public abstract string IdentificacaoMotor();

        public abstract string IniciandoLeituraFalhas();

        public abstract string Iniciar();

        public abstract string IniciarRelatorio();

        public abstract string InjetandoArla();

        public abstract string Injetor();

        public abstract string InjetorPorcentagem();

        public abstract string InjetorPrimarioDosadora();

        public abstract string InjetorPrimarioMecanico();

        public abstract string InjetorSecundário();

        public abstract string Instrucoes();

        public abstract string LeiaAsInstrucoes();

        public abstract string LerFalhas();

        public abstract string LigandoBotaoChicote();

        public abstract string LigueOPump();

        public abstract string ListarSerial();

        public abstract string MemoriaApagada();

        public abstract string MensagemDeUsoDaCentralBomba();

        public abstract string MotorCompativel();

        public abstract string MotorNaoCompativel();

        public abstract string NaoInjetandoArla();

        public abstract string NaoOK();

        public abstract string NaoRegistrado();

        public abstract string NivelARLA();

        public abstract string NivelARLADoisPontos();

        public abstract string NivelARLAV();

        public abstract string NumCertificacao();

        public abstract string NumDeCalibracao();

        public abstract string NumObjetosRegistroDados();

        public abstract string NumPeca();

        public abstract string NumSerieMotor();

        public abstract string NumSoftware();

        public abstract string NumeroBomba();

        public abstract string NumeroChassi();

        public abstract string NumeroHardware();

        public abstract string Ordem();

        public abstract string ParaRealizarTesteNecessarioInjetor();

        public abstract string ParaRealizarTesteObrigatio();

        public abstract string ParaRealizarTesteOpcional();

        public abstract string ParaVariarSensoresPotenciometros();

        public abstract string Passiva();

        public abstract string Passivo();

        public abstract string Permanente();

        public abstract string Pos();

        public abstract string PotenciaW();

        public abstract string Pre();

        public abstract string PreparacaoDoSistema();

        public abstract string PressaoArPos();

        public abstract string PressaoArPre();

        public abstract string PressaoArla();

        public abstract string PressaoArlaBar();

        public abstract string PressaoAtmosferica();

        public abstract string PressaoBar();

        public abstract string PressaoBomba();

        public abstract string PressaoDiferenca();

        public abstract string PressaoEstimada();

        public abstract string PressaoFinal();

        public abstract string PressaoInicial();

        public abstract string PressaoReal();

        /// <summary>
        /// Pressão is a member distinct from Pressao; both are abstract, so each subclass supplies
        /// both even though PTBRTexts returns the same text for the two.
        /// </summary>
        public abstract string Pressão();

        public abstract string Procurando();

        public abstract string ProcurandoNaPorta();

        public abstract string ProcurarNovamente();

        public abstract string ProntoPInjetar();

        public abstract string PumpEncontrado();

        public abstract string PumpNaoEncontrado();

        public abstract string Purga();

        public abstract string RPMBomba();

        /// <summary>
        /// PTBRTexts answers with a leading space, so this text follows a number rather than
        /// preceding it.
        /// </summary>
        public abstract string RealBar();

        public abstract string RelatorioGeradoSucesso();

        public abstract string Repeticoes();

        public abstract string ResultadoDoMotor();

        public abstract string RetornoHabilitado();

        public abstract string Rotacao();

        public abstract string RotacaoDoisPontos();

        public abstract string SelecioneInjetor();

        public abstract string SemCentral();

        public abstract string SemComunicacao();

        public abstract string SemFalhas();

        public abstract string SemPortasLocalizadas();

        public abstract string SensorPressaoArEntrada();

        public abstract string SensorPressaoArSaidas();

        public abstract string Sensores();

        public abstract string Sistema();

        public abstract string SistemaDesligado();

        public abstract string SistemadeAr();

        public abstract string Software();

        public abstract string SoftwareUniControle();

        public abstract string Status();

        public abstract string TempARLA();

        public abstract string TempARLAC();

        public abstract string TempARLADoisPontos();

        public abstract string TempARLAInterno();

        public abstract string TempCatalisador();

        public abstract string TempDosagem();

        public abstract string TempPosDOC();

        public abstract string TempPosFiltroParticulado();

        public abstract string TempPosSRC();

        public abstract string TempPreDOC();

        public abstract string TempTanqueARLA();

        public abstract string TemperaturaDoTanque();

        public abstract string TemperaturaGasesPos();

        public abstract string TemperaturaGasesPre();

        public abstract string Temporaria();

        public abstract string TensaoBateria();

        public abstract string TensaoBateriaDoisPontos();

        public abstract string TesteCompleto();

        public abstract string TesteEncerradoAntesDeFinalizado();

        public abstract string TroqueUSB();

        public abstract string VAlvulaPurga();

        public abstract string VIM1();

        public abstract string VIM2();

        public abstract string ValorDosadoInjetor();

        /// <summary>
        /// ValvAr, ValvulaAr and ValvulaDeAr are three separate members; PTBRTexts returns
        /// identical text for all three, but another subclass could make them differ.
        /// </summary>
        public abstract string ValvAr();

        public abstract string ValvPurga();

        public abstract string Valvula4x2();

        public abstract string ValvulaAr();

        public abstract string ValvulaDeAr();

        public abstract string ValvulaPRV();

        public abstract string ValvulaPurgaPorcentagem();

        public abstract string ValvulaRetorno();

        public abstract string VariacaoPressao();

        public abstract string VerificarTempCondizente();

        public abstract string VerifiqueUSB();

        public abstract string VersaoSoftware();

        /// <summary>
        /// This is the last declaration; PTBRTexts likewise ends with its Voltar override.
        /// </summary>
        public abstract string Voltar();

		



	}
}
