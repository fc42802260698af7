/*
 * Holds one report's data as public strings and string arrays, with the test outcomes supplied by
 * the ResultadosRelatorio subclass held in Resultados. No constructor sets anything, so every
 * field stays null until a caller assigns it.
 */
namespace PumpConection
{
    public class DadosRelatorio
    {
        public string Nome_Cliente;
        public string Sistema_Testado;
        public string Nome_Tecnico;
        public string Falha_Alegada;
        public string Hora_Inicio;
        public string Placa;
        public string Ordem;
        public string Peca;
        public string SerialPump;

        public string Sistema_Sugerido;
        public string Numero_Bico;
        public string Local;
        public string Data;
        public string Observacoes;
        public string[] Fotos;
        public string Avarias;

        public string Assinatura;

        public string[] Anotacoes;

        public string Aprovacao;

        public ResultadosRelatorio Resultados;
    }
}
