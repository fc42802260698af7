/*
 * Holds the state of a fair-report generator as fields: text for the report header (client, pump,
 * technician, order, board, part, serial), pass flags for individual test results, flags marking
 * which tests the report covers, and one array of translated test names per pump model. Every
 * field starts empty or false. Every array is filled from Traducao.Termos when an instance is
 * created, so the labels are fixed at that moment. The constructor adds nothing to these
 * initializers.
 */
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PumpConection;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharpDocument = PdfSharp.Pdf.PdfDocument;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Static, so a single value is shared by every instance of the class; it starts as an
        /// empty string.
        /// </summary>
        private static string ActualLanguage = "";
        
        /// <summary>
        /// Header text fields start as empty strings rather than null, so they can be concatenated
        /// or printed before any value is assigned.
        /// </summary>
        string Rel_Nome_Cliente = "", Rel_Bomba = "", Rel_Nome_Tecnico = "", Rel_FalhaAlegada = "", Rel_InicioTeste = "";
        string Rel_Ordem = "", Rel_Placa = "", Rel_Peca = "", Rel_Serial = "";

        /// <summary>
        /// Result flags for individual checks; as unassigned bool fields they default to false
        /// until a test reports approval.
        /// </summary>
        bool CircArAprov, DosagemAprov, DosagemIxranoSuperAprov, DosagemAprovFH4, DesempenhoAprov;
        bool SensoresAlbonairAprovado, SistemaArAlbonairAprovado, EnchimentoAlbonairAprovado;
        bool DosagemAlbonairAprovado, DrenagemAlbonairAprovado, ValvPRVAprov, CheckCircuito, EscBomba, VarPress;
        bool Dosagem12VAprov, Dosagem24VAprov, CheckCircAprov;

        /// <summary>
        /// Flags recording which tests are included in the report, one per test kind, all false
        /// until set.
        /// </summary>
        bool Rel_TesteIdent, Rel_TesteFalhas, Rel_TesteSensores, Rel_TesteSistemaAr;
        bool Rel_TesteEnchimento, Rel_TesteCircAr, Rel_TesteEscSist, Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteDrenagem;
        bool Rel_TesteDosagem, Rel_TestePreparacao, Rel_TesteInjetor, Rel_TesteValvAr, Rel_TesteBomba;
        bool Rel_TesteVarPress, Rel_TestePurga, Rel_TesteDosagemFH4, Rel_TesteValv4x2, Rel_TesteDosagem12V;
        bool Rel_TesteDosagem24V, Rel_CheckCircuito, Rel_TesteValvPRV;

        /// <summary>
        /// Instance field initializers run on every construction, before the constructor body, so
        /// each array holds names in whatever language Traducao returns at that moment; a later
        /// language change does not alter an existing instance's arrays.
        /// </summary>
        string[] testesDENOC11IXRANO = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.Sensores(), Traducao.Termos.CircuitoAr(), Traducao.Termos.EscorvaSistema(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Drenagem(), Traducao.Termos.Dosagem() };
        string[] testesDENOC11DAF = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.Sensores(), Traducao.Termos.Injetor(), Traducao.Termos.CircuitoAr(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.Drenagem() };
        string[] TestesMF2 = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.PreparacaoDoSistema(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() };
        string[] TestesEmitec = { Traducao.Termos.ValvulaDeAr(), Traducao.Termos.Bomba(), Traducao.Termos.Dosagem() };
        string[] TestesBluetec = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Bomba(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem() };
        string[] TestesDenox21Iveco = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores() };
        string[] TestesDenox21Volvo = { Traducao.Termos.Identificacao(), Traducao.Termos.Falhas(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.Purga() };
        string[] TestesDenox22 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() };
        /// <summary>
        /// Same sequence as TestesDenox22 except that the last entry has " FH4" appended to the
        /// translated dosage name.
        /// </summary>
        string[] TestesDenox22FH4 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() + " FH4" };
        string[] TestesDenox22Meteor = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() };
        /// <summary>
        /// Dosage appears twice, distinguished only by the " 12V" and " 24V" suffixes, giving five
        /// entries.
        /// </summary>
        string[] TestesTenneco = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Bomba(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem() + " 12V", Traducao.Termos.Dosagem() + " 24V" };
        string[] TestesDenox51 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores() };
        /// <summary>
        /// The last entry is a fixed literal rather than a Traducao term, so it reads the same in
        /// every language.
        /// </summary>
        string[] TestesLorvenia2 = { Traducao.Termos.Identificacao(), Traducao.Termos.Falhas(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores(), "Check Circuito" };
        string[] TestesBradetoFase3 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.ValvulaPRV() };
        string[] TestesVW380 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() };
        /// <summary>
        /// Injector and dosage names are split per injector by appended suffixes: two injector
        /// entries and three dosage entries (injector 1, injector 2, both together), seven names in
        /// all.
        /// </summary>
        string[] TestesIxranoSuper = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor() + " 1", Traducao.Termos.Injetor() + " 2", Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() + " Inj. 1", Traducao.Termos.Dosagem() + " Inj. 2", Traducao.Termos.Dosagem() + " Inj. 1 + 2" };
        string[] TestesAlbonairVolvo = { Traducao.Termos.Sensores(), Traducao.Termos.SistemadeAr(), Traducao.Termos.Enchimento(), Traducao.Termos.Dosagem(), Traducao.Termos.Drenagem() };
        /// <summary>
        /// Holds the same five names in the same order as TestesBradetoFase3.
        /// </summary>
        string[] DAF = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.ValvulaPRV() };

        //LORVENIA 2 - CS CENTRAL
        public bool DesempenhoLorvenia2CSCentral = false, DosagemLorvenia2CSCentral = false, EscorvaLorvenia2CSCentral = false, InjetorLorvenia2CSCentral = false, ValvulaPRVCSCentral = false;

        /// <summary>
        /// The body is empty; every field gets its starting value from the declarations above,
        /// which run first.
        /// </summary>
        public GeradorDeRelatorioFeira()
        {
        }
    }
}
