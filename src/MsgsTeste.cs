/*
 * One-character codes for the Denox 2.2 tests. Each test has its own start code, most end codes
 * share 'y' and the error codes share '*', so an end or error character alone does not name its
 * test.
 */
namespace PumpConection
{
    class MsgsTeste
    {
        /////// TESTES MANIFOLD 1
        
        public const char Denox222EdMFim = 'Y';
        /// <summary>
        /// The form uses this as its initial MsgTesteAtual.
        /// </summary>
        public const char Denox222Escorva = '@';
        public const char Denox222EscorvaFim = 'y';
        public const char Denox222EscorvaErro = '*';
        public const char Denox222ValvAr = '#';
        public const char Denox222ValvArFim = 'y';
        public const char Denox222Desempenho = '$';
        public const char Denox222DesempenhoFim = 'y';
        public const char Denox222VarPress = '%';
        public const char Denox222VarPressFim = 'y';
        public const char Denox222Dosagem = '^';
        public const char Denox222DosagemFim = 'y';
        public const char Denox222DosagemErro = '*';
        public const char Denox222DosagemFH4 = '&';
        public const char Denox222DosagemFH4Fim = 'y';

    }
}
