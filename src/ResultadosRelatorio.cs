/*
 * Defines how a set of test results feeds a report: two setters take one boolean flag per test,
 * and six getters return string arrays.
 */
namespace PumpConection
{
    public abstract class ResultadosRelatorio
    {
        public abstract void SetRealizacao (bool[] testes);
        public abstract void SetAprovacao (bool[] testes);

        public abstract string[] GetTestes();
        public abstract string[] GetRealizacao();
        public abstract string[] GetAprovacao();
        public abstract string[] GetObsTable();
        public abstract string[] GetParametros();
        public abstract string[] GetValores();
    }
}
