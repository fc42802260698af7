namespace PumpConection
{
    /// <summary>
    /// Portuguese wording. Field labels ending in ": " take the value appended directly, e.g. "Nome
    /// cliente: " + "ACME" gives "Nome cliente: ACME".
    /// </summary>
    public class PTBRTexts : RootTexts
    {
        public override string Aprovação()
        {
            return "Aprovação";
        }

        public override string Aquecedor()
        {
            // The trailing space keeps an appended state readable, e.g. "Aquecedor " + Ok() gives
            // "Aquecedor Ok".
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
            // Same trailing space as Aquecedor(), e.g. "Celula " + CircuitoAberto() gives "Celula
            // circuito Aberto".
            return "Celula ";
        }

        public override string CircuitoAberto()
        {
            // Starts lower-case, like the two short-circuit labels, so it reads well after a
            // sensor label.
            return "circuito Aberto";
        }

        public override string Conectando()
        {
            // The trailing space separates any appended text from the ellipsis.
            return "Conectando... ";
        }

        public override string Conectar()
        {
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
            // Ends in a colon with no trailing space, unlike the field labels, so anything
            // appended follows it directly.
            return "Dados obtidos do teste:";
        }

        public override string Dadosteste()
        {
            return "Dados do teste:";
        }

        public override string Data()
        {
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
            // The leading comma and space mean it goes after a name, e.g. "<nome>" + this gives
            // "<nome>, Tecnico responsável".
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
    }
}
