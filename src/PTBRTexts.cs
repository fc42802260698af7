/*
 * Supplies Portuguese wording for labels, prompts and messages by overriding every abstract member
 * of RootTexts with a method that returns one fixed string literal. The class has no fields and
 * the methods take no parameters, so calls may come in any order and as often as needed, each
 * returning the same text. Code that holds a RootTexts gets these words without naming this class.
 * Spacing and punctuation inside the literals are part of the result: texts ending in ": " or a
 * space are prefixes for a value the caller appends, while bare words stand alone.
 */
namespace PumpConection
{
    /// <summary>
    /// Each override must keep the exact signature declared in RootTexts; because the base members
    /// are abstract, removing one here stops the class from compiling, and adding a member to
    /// RootTexts requires a matching override here.
    /// </summary>
    public class PTBRTexts : RootTexts
    {
        /// <summary>
        /// Identifiers in this class include accented letters such as ç and ã, which C# accepts;
        /// each override must match the base spelling exactly, and Pressao and Pressão are two
        /// distinct members.
        /// </summary>
        public override string Aprovação()
        {
            return "Aprovação";
        }

        public override string Aquecedor()
        {
            // The trailing space separates this word from whatever the caller appends, so
            // Aquecedor() + "1" yields "Aquecedor 1"; Celula carries the same trailing space.
            return "Aquecedor ";
        }

        public override string Avarias()
        {
            return "Avarias";
        }

        public override string AvisoNaoDesligueSensorTest()
        {
            return "Não desligue o SensorTest";
        }

        public override string Celula()
        {
            return "Celula ";
        }

        public override string CircuitoAberto()
        {
            // Begins in lower case, as do CurtoNegativo and CurtoPositivo, so the text stays
            // uncapitalized wherever the caller places it, including at the start of a line.
            return "circuito Aberto";
        }

        public override string Conectando()
        {
            // The space after the ellipsis is part of the text, so anything appended lands one
            // space after the dots: Conectando() + "x" gives "Conectando... x".
            return "Conectando... ";
        }

        public override string Conectar()
        {
            // A single-word action text with no trailing space or punctuation, unlike Conectando;
            // Desconectar, Procurar and Ok share this bare form.
            return "Conectar";
        }

        public override string CurtoNegativo()
        {
            return "curto com o negativo";
        }

        public override string CurtoPositivo()
        {
            return "curto com o positivo";
        }

        public override string DadosObtidosTeste()
        {
            return "Dados obtidos do teste:";
        }

        /// <summary>
        /// Ends in a colon with no space after it, unlike value prefixes such as Data;
        /// DadosObtidosTeste above has the same heading form.
        /// </summary>
        public override string Dadosteste()
        {
            return "Dados do teste:";
        }

        public override string Data()
        {
            // Value prefix: Data() + "X" yields "Data: X". NomeCliente, NomeTecnico,
            // NumeroSerialPeça, OrdemServiço, PartNumber, SerialEquipamento and Teste end the same
            // way, so dropping the space would join label and value.
            return "Data: ";
        }

        public override string Desconectar()
        {
            return "Desconectar";
        }

        public override string FotosSensores()
        {
            return "Fotos dos sensores";
        }

		public override string GerarRelatorio()
		{
			return "Gerar Relatorio";
		}

		public override string NomeCliente()
        {
            return "Nome cliente: ";
        }

        public override string NomeTecnico()
        {
            return "Nome tecnico: ";
        }

        public override string NumeroSerialPeça()
        {
            // Distinct from PartNumber below: the two literals differ in spacing and wording, and
            // editing one leaves the other as it is.
            return "PartNumber da peça: ";
        }

        public override string Observações()
        {
            return "Observações";
        }

        public override string Ok()
        {
            return "Ok";
        }

        public override string OrdemServiço()
        {
            return "Ordem de serviço: ";
        }

        public override string Oxigenio()
        {
            // The accent exists only in the returned text, not in the member name, so code that
            // matches on the displayed wording has to use "Oxigênio".
            return "Oxigênio";
        }

        public override string Parametro()
        {
            return "Parâmetro";
        }

        public override string PartNumber()
        {
            return "Part Number: ";
        }

        public override string Pressao()
        {
            return "Pressão";
        }

        public override string Procurar()
        {
            return "Procurar";
        }

		public override string Relatorio()
		{
			return "Relatório";
		}

		public override string Resultado()
        {
            // Returns the plural heading in upper case with no punctuation; Resultados returns the
            // upper-case singular with a colon and ResultadoDoMotor the mixed-case singular with a
            // colon, so choose by the text each one yields.
            return "RESULTADOS";
        }

        public override string Resultados()
        {
            return "RESULTADO:";
        }

        public override string SerialEquipamento()
        {
            return "Serial equipamento: ";
        }

        public override string TecnicoResponsável()
        {
            // The leading comma and space make this a suffix: "X" + TecnicoResponsável() yields
            // "X, Tecnico responsável"; placed first, the text would open with a comma.
            return ", Tecnico responsável";
        }

        public override string Temperatura()
        {
            return "Temperatura";
        }

        public override string Teste()
        {
            return "Teste: ";
        }

        public override string TesteSondaBancada()
        {
            return "Teste sonda em bancada";
        }

        /// <summary>
        /// Yields singular wording, while ValorObtido yields the plural; the texts, not the member
        /// names, decide which one fits a given label.
        /// </summary>
        public override string ValoresObtidosTestes()
        {
            return "Valor Obtido nos testes";
        }

        public override string ValorEsperado()
        {
            return "Valor Esperado";
        }

        public override string ValorObtido()
        {
            return "Valores Obtidos";
        }

        /// <summary>
        /// From here to the end the overrides follow the ordinal, case-sensitive order of the
        /// matching RootTexts group, uppercase before lowercase, so DOSAGEM and DTC come before
        /// DataGravacaoSoftware; keeping that order lets the two files be compared member by
        /// member.
        /// </summary>
        public override string Aguarde()
        {
            return "Aguarde...";
        }

        public override string ApagandoFalhas()
        {
            return "Apagando falhas...";
        }

        public override string ApagarFalhas()
        {
            return "Apagar Falhas";
        }

        public override string AquecedorMangueiras()
        {
            return "Aquecedor das mangueiras";
        }

        public override string Ativa()
        {
            return "Ativa";
        }

        public override string AvisoAbrirRetorno()
        {
            return "Abra o retorno da bomba.";
        }

        public override string AvisoDesejaSair()
        {
            return "Deseja sair?";
        }

        public override string AvisoEncerreTesteSair()
        {
            return "Encerre o teste antes de sair.";
        }

        public override string AvisoRealizeTestesRelatorio()
        {
            return "Realize os testes para o relatório.";
        }

        public override string AvisoRelatorioEmProgresso()
        {
            return "Relatório em andamento. Deseja sair mesmo assim?";
        }

        /// <summary>
        /// Label with unit and value prefix: Bateria() + "12.6" yields "Bateria (V): 12.6".
        /// CorrenteA, ForcaN, InjetorPorcentagem, NivelARLAV, PotenciaW, PressaoArlaBar,
        /// PressaoBar, TempARLAC, ValvPurga and ValvulaPurgaPorcentagem share this unit-then-colon
        /// form.
        /// </summary>
        public override string Bateria()
        {
            return "Bateria (V): ";
        }

        public override string Bomba()
        {
            return "Bomba";
        }

        /// <summary>
        /// Returns a bare label, while NumeroBomba returns the same words followed by ": ", so the
        /// two serve as heading and value prefix respectively.
        /// </summary>
        public override string BombaNumero()
        {
            return "Número da bomba";
        }

        public override string BradetoFase3()
        {
            return "Bradeto Fase 3";
        }

        /// <summary>
        /// CalibracaoMotor joins the same word to its subject with a spaced hyphen, whereas
        /// CalibracaoValvAr uses "da" instead.
        /// </summary>
        public override string Calibracao()
        {
            return "Calibração";
        }

        public override string CalibracaoMotor()
        {
            return "Calibração - Motor";
        }

        public override string CalibracaoValvAr()
        {
            return "Calibração da válvula de ar";
        }

        public override string CircuitoAr()
        {
            return "Circuito de ar";
        }

        public override string ComCentral()
        {
            return "Com Central";
        }

        public override string ComFalhas()
        {
            return "Com falhas";
        }

        /// <summary>
        /// Returns only "Com ou Sem", so on its own the text does not include the word Central that
        /// ComCentral and SemCentral carry.
        /// </summary>
        public override string ComSemCentral()
        {
            return "Com ou Sem";
        }

        public override string ComunicacaoEstabelecida()
        {
            return "Comunicação estabelecida";
        }

        public override string ConectadoManualmente()
        {
            return "Conectado manualmente";
        }

        public override string ConexaoAutomatica()
        {
            return "Conexão automática";
        }

        public override string ConfigRelatorio()
        {
            return "Configurar Relatório";
        }

        public override string Configurando()
        {
            return "Configurando...";
        }

        public override string Corrente()
        {
            return "Corrente";
        }

        public override string CorrenteA()
        {
            return "Corrente (A): ";
        }

        /// <summary>
        /// DOSAGEM and Dosagem are separate members because C# names are case-sensitive; they
        /// return the upper-case and mixed-case forms of the same word.
        /// </summary>
        public override string DOSAGEM()
        {
            return "DOSAGEM";
        }

        public override string DTC()
        {
            return "DTC";
        }

        public override string DataGravacaoSoftware()
        {
            return "Data de gravação do software";
        }

        /// <summary>
        /// Lower-case connector with a trailing space: "1 " + De() + "3" yields "1 de 3".
        /// </summary>
        public override string De()
        {
            return "de ";
        }

        public override string Descricao()
        {
            return "Descrição";
        }

        public override string DesejaAjudaConexao()
        {
            return "Deseja ajuda para conectar o Pump Tester?";
        }

        /// <summary>
        /// The returned question asks about saving (gravar) the test log.
        /// </summary>
        public override string DesejaFecharLogTeste()
        {
            return "Deseja gravar o log do teste?";
        }

        public override string Desempenho()
        {
            return "Desempenho";
        }

        public override string DesempenhoVariacaoPressao()
        {
            return "Desempenho / Variação de pressão";
        }

        /// <summary>
        /// Instruction texts such as this one, DesligueBotaoChicote and DesligueLiguePump are full
        /// sentences ending in a period, unlike the labels, so each reads as a complete message on
        /// its own.
        /// </summary>
        public override string DesligueAChave()
        {
            return "Desligue a chave.";
        }

        public override string DesligueBotaoChicote()
        {
            return "Desligue o botão do chicote.";
        }

        public override string DesligueLiguePump()
        {
            return "Desligue e ligue o Pump Tester.";
        }

        public override string Dosagem()
        {
            return "Dosagem";
        }

        public override string DosagemFH4()
        {
            return "Dosagem FH4";
        }

        public override string Drenagem()
        {
            return "Drenagem";
        }

        public override string EmPreparacao()
        {
            return "Em preparação";
        }

        public override string Enchimento()
        {
            return "Enchimento";
        }

        public override string ErroAbrirPorta()
        {
            return "Erro ao abrir a porta serial.";
        }

        /// <summary>
        /// EscolhaInjetor and SelecioneInjetor return different sentences with the same request;
        /// they are separate members, so rewording one does not touch the other.
        /// </summary>
        public override string EscolhaInjetor()
        {
            return "Escolha o injetor.";
        }

        public override string EscorvaBomba()
        {
            return "Escorva da Bomba";
        }

        public override string EscorvaSistema()
        {
            return "Escorva do Sistema";
        }

        public override string Fabricante()
        {
            return "Fabricante";
        }

        public override string Falhas()
        {
            return "Falhas";
        }

        /// <summary>
        /// Each member here ending in DoisPontos returns its base member's text plus ": ": Falhas,
        /// NivelARLA, Rotacao, TempARLA and TensaoBateria all have such a pair, so a wording change
        /// in one needs the same change in its pair to keep them matching.
        /// </summary>
        public override string FalhasDoisPontos()
        {
            return "Falhas: ";
        }

        public override string Fechar()
        {
            return "Fechar";
        }

        public override string FecheRetornoBico()
        {
            return "Feche o retorno do bico.";
        }

        public override string FecheRetornoBomba()
        {
            return "Feche o retorno da bomba.";
        }

        public override string Finalizar()
        {
            return "Finalizar";
        }

        public override string FinalizarRelatorio()
        {
            return "Finalizar Relatório";
        }

        public override string ForcaN()
        {
            return "Força (N): ";
        }

        /// <summary>
        /// The member name is English, but the returned string is Portuguese like every other text
        /// here and ends with ": " as a value prefix.
        /// </summary>
        public override string FuelMap()
        {
            return "Mapa de combustível: ";
        }

        public override string GravarRelatorio()
        {
            return "Gravar Relatório";
        }

        public override string Hardware()
        {
            return "Hardware";
        }

        public override string ID()
        {
            return "ID";
        }

        public override string IDMF3()
        {
            return "ID MF3: ";
        }

        public override string IDUnidade()
        {
            return "ID da unidade";
        }

        public override string Identificacao()
        {
            return "Identificação";
        }

        public override string IdentificacaoBomba()
        {
            return "Identificação da bomba";
        }

        public override string IdentificacaoMotor()
        {
            return "Identificação do motor";
        }

        public override string IniciandoLeituraFalhas()
        {
            return "Iniciando a leitura das falhas.";
        }

        public override string Iniciar()
        {
            return "Iniciar";
        }

        public override string IniciarRelatorio()
        {
            return "Iniciar Relatório";
        }

        public override string InjetandoArla()
        {
            return "Injetando ARLA";
        }

        public override string Injetor()
        {
            return "Injetor";
        }

        public override string InjetorPorcentagem()
        {
            return "Injetor (%): ";
        }

        public override string InjetorPrimarioDosadora()
        {
            return "Injetor primário (dosadora)";
        }

        public override string InjetorPrimarioMecanico()
        {
            return "Injetor primário (mecânico)";
        }

        public override string InjetorSecundário()
        {
            return "Injetor secundário";
        }

        public override string Instrucoes()
        {
            return "Instruções";
        }

        public override string LeiaAsInstrucoes()
        {
            return "Leia as instruções antes de realizar os testes.";
        }

        public override string LerFalhas()
        {
            return "Ler Falhas";
        }

        public override string LigandoBotaoChicote()
        {
            // The text is the imperative "Ligue o botão do chicote.", the counterpart of
            // DesligueBotaoChicote, even though the member name uses a gerund.
            return "Ligue o botão do chicote.";
        }

        public override string LigueOPump()
        {
            return "Ligue o Pump Tester.";
        }

        public override string ListarSerial()
        {
            return "Listar Serial";
        }

        public override string MemoriaApagada()
        {
            return "Memória apagada";
        }

        /// <summary>
        /// The colon inside this sentence is internal punctuation, not a value prefix, since the
        /// text ends with a period.
        /// </summary>
        public override string MensagemDeUsoDaCentralBomba()
        {
            return "Este teste usa a central da bomba: mantenha-a conectada.";
        }

        public override string MotorCompativel()
        {
            return "Motor compatível";
        }

        public override string MotorNaoCompativel()
        {
            return "Motor não compatível";
        }

        public override string NaoInjetandoArla()
        {
            return "Não injetando ARLA";
        }

        public override string NaoOK()
        {
            return "Não OK";
        }

        public override string NaoRegistrado()
        {
            return "Não registrado";
        }

        /// <summary>
        /// Three forms of one label: this bare one for headings, NivelARLADoisPontos with ": ", and
        /// NivelARLAV with the unit; TempARLA, TempARLADoisPontos and TempARLAC repeat the scheme.
        /// </summary>
        public override string NivelARLA()
        {
            return "Nível ARLA";
        }

        public override string NivelARLADoisPontos()
        {
            return "Nível ARLA: ";
        }

        public override string NivelARLAV()
        {
            return "Nível ARLA (V): ";
        }

        public override string NumCertificacao()
        {
            return "Número de certificação: ";
        }

        public override string NumDeCalibracao()
        {
            return "Número de calibração: ";
        }

        /// <summary>
        /// The text opens with the "Nº" sign; this and the other non-ASCII characters in the class
        /// survive only if the source file is read in an encoding that keeps them.
        /// </summary>
        public override string NumObjetosRegistroDados()
        {
            return "Nº de objetos do registro de dados: ";
        }

        public override string NumPeca()
        {
            return "Número da peça";
        }

        public override string NumSerieMotor()
        {
            return "Número de série do motor";
        }

        public override string NumSoftware()
        {
            return "Número do software de fábrica: ";
        }

        public override string NumeroBomba()
        {
            return "Número da bomba: ";
        }

        public override string NumeroChassi()
        {
            return "Número do chassi: ";
        }

        public override string NumeroHardware()
        {
            return "Número do hardware: ";
        }

        public override string Ordem()
        {
            return "Ordem";
        }

        /// <summary>
        /// This and the next two members are full sentences about the injector: needed, mandatory
        /// (ParaRealizarTesteObrigatio) and optional (ParaRealizarTesteOpcional), each ending in a
        /// period.
        /// </summary>
        public override string ParaRealizarTesteNecessarioInjetor()
        {
            return "Para realizar este teste é necessário o injetor.";
        }

        public override string ParaRealizarTesteObrigatio()
        {
            return "Para realizar este teste a conexão do injetor é obrigatória.";
        }

        public override string ParaRealizarTesteOpcional()
        {
            return "Para realizar este teste a conexão do injetor é opcional.";
        }

        public override string ParaVariarSensoresPotenciometros()
        {
            return "Para variar os sensores atue nos potenciômetros.";
        }

        /// <summary>
        /// Passiva and Passivo differ only in the final vowel, the Portuguese feminine and
        /// masculine forms; for the active state only the feminine Ativa exists.
        /// </summary>
        public override string Passiva()
        {
            return "Passiva";
        }

        public override string Passivo()
        {
            return "Passivo";
        }

        public override string Permanente()
        {
            return "Permanente";
        }

        /// <summary>
        /// Pos and Pre return short accented words with no space, so any separator around them
        /// comes from the caller.
        /// </summary>
        public override string Pos()
        {
            return "Pós";
        }

        public override string PotenciaW()
        {
            return "Potência (W): ";
        }

        public override string Pre()
        {
            return "Pré";
        }

        public override string PreparacaoDoSistema()
        {
            return "Preparação do sistema";
        }

        public override string PressaoArPos()
        {
            return "Pressão de Ar pós";
        }

        public override string PressaoArPre()
        {
            return "Pressão de Ar pré";
        }

        public override string PressaoArla()
        {
            return "Pressão ARLA: ";
        }

        public override string PressaoArlaBar()
        {
            return "Pressão ARLA (bar): ";
        }

        public override string PressaoAtmosferica()
        {
            return "Pressão atmosférica: ";
        }

        public override string PressaoBar()
        {
            return "Pressão (bar): ";
        }

        public override string PressaoBomba()
        {
            return "Pressão Bomba";
        }

        public override string PressaoDiferenca()
        {
            return "Diferença de pressão";
        }

        public override string PressaoEstimada()
        {
            return "Pressão estimada: ";
        }

        public override string PressaoFinal()
        {
            return "Pressão Final";
        }

        public override string PressaoInicial()
        {
            return "Pressão Inicial";
        }

        public override string PressaoReal()
        {
            return "Pressão real: ";
        }

        /// <summary>
        /// Returns the same text as Pressao; the two identifiers differ only in ã versus a, and
        /// either may be called.
        /// </summary>
        public override string Pressão()
        {
            return "Pressão";
        }

        public override string Procurando()
        {
            return "Procurando...";
        }

        /// <summary>
        /// The trailing space is there for the port name the caller appends: ProcurandoNaPorta() +
        /// "COM3" yields "Procurando na porta COM3".
        /// </summary>
        public override string ProcurandoNaPorta()
        {
            return "Procurando na porta ";
        }

        public override string ProcurarNovamente()
        {
            return "Procurar novamente";
        }

        public override string ProntoPInjetar()
        {
            return "Pronto para injetar";
        }

        public override string PumpEncontrado()
        {
            return "Pump Tester encontrado!";
        }

        public override string PumpNaoEncontrado()
        {
            return "Pump Tester não encontrado.";
        }

        public override string Purga()
        {
            return "Purga";
        }

        public override string RPMBomba()
        {
            return "RPM da bomba: ";
        }

        /// <summary>
        /// The leading space makes this a suffix after a number: "2.5" + RealBar() yields "2.5 bar
        /// (real)".
        /// </summary>
        public override string RealBar()
        {
            return " bar (real)";
        }

        public override string RelatorioGeradoSucesso()
        {
            return "Relatório gerado com sucesso!";
        }

        public override string Repeticoes()
        {
            return "Repetições";
        }

        public override string ResultadoDoMotor()
        {
            // Ends in a colon with no trailing space, unlike the value prefixes, so an appended
            // value touches the colon.
            return "Resultado:";
        }

        public override string RetornoHabilitado()
        {
            return "Retorno habilitado";
        }

        public override string Rotacao()
        {
            return "Rotação";
        }

        public override string RotacaoDoisPontos()
        {
            return "Rotação: ";
        }

        public override string SelecioneInjetor()
        {
            return "Selecione o injetor.";
        }

        public override string SemCentral()
        {
            return "Sem Central";
        }

        public override string SemComunicacao()
        {
            return "Sem comunicação com o Pump Tester";
        }

        public override string SemFalhas()
        {
            return "Sem falhas";
        }

        public override string SemPortasLocalizadas()
        {
            return "Nenhuma porta serial localizada.";
        }

        public override string SensorPressaoArEntrada()
        {
            return "Sensor de pressão do ar de entrada";
        }

        public override string SensorPressaoArSaidas()
        {
            return "Sensor de pressão do ar de saída";
        }

        public override string Sensores()
        {
            return "Sensores";
        }

        public override string Sistema()
        {
            return "Sistema";
        }

        public override string SistemaDesligado()
        {
            return "Sistema desligado";
        }

        public override string SistemadeAr()
        {
            return "Sistema de ar";
        }

        public override string Software()
        {
            return "Software";
        }

        public override string SoftwareUniControle()
        {
            return "Software da unidade de controle: ";
        }

        public override string Status()
        {
            return "Status";
        }

        public override string TempARLA()
        {
            return "Temp. ARLA";
        }

        public override string TempARLAC()
        {
            return "Temp. ARLA (°C): ";
        }

        public override string TempARLADoisPontos()
        {
            return "Temp. ARLA: ";
        }

        public override string TempARLAInterno()
        {
            return "Temperatura do ARLA interno";
        }

        public override string TempCatalisador()
        {
            return "Temperatura do catalisador";
        }

        /// <summary>
        /// The abbreviated "Temp. " prefixes ending in ": " are TempDosagem, TempPreDOC,
        /// TempPosDOC, TempPosFiltroParticulado, TempPosSRC and both TemperaturaGases members;
        /// TemperaturaDoTanque spells the word in full.
        /// </summary>
        public override string TempDosagem()
        {
            return "Temp. Dos.: ";
        }

        public override string TempPosDOC()
        {
            return "Temp. pós-DOC: ";
        }

        public override string TempPosFiltroParticulado()
        {
            return "Temp. pós-filtro de partículas: ";
        }

        public override string TempPosSRC()
        {
            return "Temp. pós-SCR: ";
        }

        public override string TempPreDOC()
        {
            return "Temp. pré-DOC: ";
        }

        public override string TempTanqueARLA()
        {
            return "Temp. tanque ARLA";
        }

        public override string TemperaturaDoTanque()
        {
            return "Temperatura do tanque: ";
        }

        public override string TemperaturaGasesPos()
        {
            return "Temp. gases pós: ";
        }

        public override string TemperaturaGasesPre()
        {
            return "Temp. gases pré: ";
        }

        public override string Temporaria()
        {
            return "Temporária";
        }

        public override string TensaoBateria()
        {
            return "Tensão da Bateria";
        }

        public override string TensaoBateriaDoisPontos()
        {
            return "Tensão da Bateria: ";
        }

        public override string TesteCompleto()
        {
            return "Teste Completo";
        }

        public override string TesteEncerradoAntesDeFinalizado()
        {
            return "Teste encerrado antes de ser finalizado.";
        }

        public override string TroqueUSB()
        {
            return "Troque o Pump Tester de entrada USB.";
        }

        public override string VAlvulaPurga()
        {
            return "Válvula de Purga";
        }

        /// <summary>
        /// VIM1 returns "VIN" and VIM2 returns "VIN 2"; the two texts differ only by the " 2"
        /// suffix.
        /// </summary>
        public override string VIM1()
        {
            return "VIN";
        }

        public override string VIM2()
        {
            return "VIN 2";
        }

        public override string ValorDosadoInjetor()
        {
            return "Valor dosado pelo injetor";
        }

        public override string ValvAr()
        {
            return "Válvula de ar";
        }

        public override string ValvPurga()
        {
            // Same text as ValvulaPurgaPorcentagem; VAlvulaPurga instead returns a capitalized
            // label without the unit.
            return "Válvula de purga (%): ";
        }

        public override string Valvula4x2()
        {
            return "Válvula 4x2";
        }

        /// <summary>
        /// ValvAr, ValvulaAr and ValvulaDeAr all return "Válvula de ar"; changing one of them
        /// leaves the other two as they are.
        /// </summary>
        public override string ValvulaAr()
        {
            return "Válvula de ar";
        }

        public override string ValvulaDeAr()
        {
            return "Válvula de ar";
        }

        public override string ValvulaPRV()
        {
            return "Válvula PRV";
        }

        public override string ValvulaPurgaPorcentagem()
        {
            return "Válvula de purga (%): ";
        }

        public override string ValvulaRetorno()
        {
            return "Válvula de retorno";
        }

        public override string VariacaoPressao()
        {
            return "Variação de pressão";
        }

        public override string VerificarTempCondizente()
        {
            // The leading asterisk is part of the returned text, so it appears wherever the caller
            // shows the sentence.
            return "*Verificar se a temperatura do ARLA interno está condizente com a temperatura ambiente";
        }

        public override string VerifiqueUSB()
        {
            return "Verifique o cabo USB.";
        }

        public override string VersaoSoftware()
        {
            return "Versão do software";
        }

        /// <summary>
        /// This is the last override; any member added to RootTexts after Voltar needs its override
        /// here as well.
        /// </summary>
        public override string Voltar()
        {
            return "Voltar";
        }
    }
}
