namespace PumpConection
{
    /// <summary>
    /// One set of wording for the forms and reports per language. Each member returns one fixed
    /// label. A language is added by subclassing and overriding every member.
    /// </summary>
    public abstract class RootTexts
    {
        /// <summary>
        /// Overrides return the final display text, including any trailing colon or space a caller
        /// relies on when appending a value.
        /// </summary>
        public abstract string Dadosteste();

        public abstract string NomeCliente();

        public abstract string NomeTecnico();

        public abstract string SerialEquipamento();

        public abstract string OrdemServiço();

        public abstract string Teste();

        public abstract string NumeroSerialPeça();
        public abstract string PartNumber();

        public abstract string Data();

        public abstract string DadosObtidosTeste();

        public abstract string Parametro();

        public abstract string ValorObtido();

        public abstract string ValorEsperado();

        public abstract string Aprovação();

        public abstract string FotosSensores();

        public abstract string ValoresObtidosTestes();

        public abstract string Avarias();

        public abstract string Observações();

        public abstract string Resultados();

        public abstract string Resultado();

        public abstract string TecnicoResponsável();

        /// <summary>
        /// Labels for the connection control and its in-progress state.
        /// </summary>
        public abstract string Conectar();
        public abstract string Conectando();

        public abstract string Desconectar();
        public abstract string Procurar();
        public abstract string Oxigenio();
        public abstract string Temperatura();
        public abstract string Aquecedor();
        public abstract string Celula();
        public abstract string Pressao();
        /// <summary>
        /// Ok through CircuitoAberto name the states a sensor circuit can report.
        /// </summary>
        public abstract string Ok();
        public abstract string CurtoNegativo();
        public abstract string CurtoPositivo();

        public abstract string CircuitoAberto();

        public abstract string AvisoNaoDesligueSensorTest();

		public abstract string GerarRelatorio();

		public abstract string Relatorio();

        public abstract string TesteSondaBancada();

		



	}
}
