/*
 * Builds a localized PDF report for a test session, saves it under a timestamped file name, then
 * reopens the file to draw a border and a background image. The fields hold header text, "was run"
 * flags, pass/fail flags and per-system lists of test names. GerarRelatorio picks a layout builder
 * by system name, and CreateDocumentVW380 is the one defined here. That builder reads the fields
 * into a five-column table, then the document is rendered to PDF with MigraDoc and passed to AddWM
 * for PDFsharp drawing. Every label comes from a static Txt helper that switches on the shared
 * static ActualLanguage.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel.Shapes.Charts;


using Rectangle = System.Drawing.Rectangle;

using MigraDoc.DocumentObjectModel.Tables;
using System;


using MigraDoc.DocumentObjectModel.Shapes;

using System.Windows;
using MigraDoc.DocumentObjectModel.IO;
using MigraDoc.DocumentObjectModel.Shapes.Charts;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Filters;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioCompleto
    {

        /// <summary>
        /// Header values for the report. Each is appended directly after its localized label, so a
        /// field left at its empty default prints the label with nothing after it.
        /// </summary>
        private string Rel_Nome_Cliente = "";
        private string Rel_Bomba = "";
        private string Rel_Nome_Tecnico = "";
        private string Rel_FalhaAlegada = "";
        private string Rel_InicioTeste = "";

        /// <summary>
        /// More header values. Rel_Ordem is also used in the saved file name by GerarRelatorio, so
        /// any characters in it end up in the path.
        /// </summary>
        private string Rel_Ordem = "";
        private string Rel_Placa = "";
        private string Rel_Peca = "";
        private string Rel_Serial = "";


        /// <summary>
        /// Outcome flags, where true means the test passed. The VW380 builder reads EscBomba,
        /// DesempenhoAprov and DosagemAprov only when the matching Rel_Teste flag is true;
        /// otherwise it prints "---" whatever these hold.
        /// </summary>
        private bool CircArAprov = false;
        private bool DosagemAprov = false;
        private bool DosagemAprovFH4 = false;
        private bool DesempenhoAprov = false;
        private bool CheckCircuito = false;
        private bool EscBomba = false;
        private bool VarPress = false;
        private bool Dosagem12VAprov = false;
        private bool Dosagem24VAprov = false;
        private bool CheckCircAprov = false;
        private bool IdentifMotor = false;

        /// <summary>
        /// "Was run" flags, one per test. In the VW380 builder each one chooses both the Status
        /// column text (Realizado or Não Realizado) and whether the approval and with-central
        /// columns show a result or a dash.
        /// </summary>
        private bool Rel_TesteIdent = false;
        private bool Rel_TesteIdentMotor = false;
        private bool Rel_TesteFalhas = false;
        private bool Rel_TesteSensores = false;
        private bool Rel_TesteCircAr = false;
        private bool Rel_TesteEscSist = false;
        private bool Rel_TesteEscBom = false;
        private bool Rel_TesteDesemp = false;
        private bool Rel_TesteDrenagem = false;
        private bool Rel_TesteDosagem = false;
        private bool Rel_TestePreparacao = false;
        private bool Rel_TesteInjetor = false;
        private bool Rel_TesteValvAr = false;
        private bool Rel_TesteBomba = false;
        private bool Rel_TesteVarPress = false;
        private bool Rel_TestePurga = false;
        private bool Rel_TesteDosagemFH4 = false;

        private bool Rel_TesteValv4x2 = false;
        private bool Rel_TesteDosagem12V = false;
        private bool Rel_TesteDosagem24V = false;
        private bool Rel_CheckCircuito = false;

        /// <summary>
        /// Public, so code outside this class can set it directly, unlike the private flags above.
        /// </summary>
        public bool Rel_TesteCompleto = false;


        /// <summary>
        /// Per-system lists of test row names. Field initializers run once when the object is
        /// constructed, so the Traducao labels are fixed at that moment and not when a report is
        /// generated. Array order is the row order in the report table.
        /// </summary>
        string[] testesDENOC11IXRANO = new string[]
         {
                    Traducao.Termos.IdentificacaoBomba(),
                    Traducao.Termos.Falhas(),
                    Traducao.Termos.Sensores(),
                    Traducao.Termos.CircuitoAr(),
                    Traducao.Termos.EscorvaSistema(),
                    Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Drenagem(),
                    Traducao.Termos.Dosagem(),

         };


        /// <summary>
        /// Same tests as the Ixrano list plus Injetor, but in a different order: Injetor comes
        /// before CircuitoAr, and Dosagem comes before Drenagem.
        /// </summary>
        string[] testesDENOC11DAF = new string[]
        {
                    Traducao.Termos.IdentificacaoBomba(),
                    Traducao.Termos.Falhas(),
                    Traducao.Termos.Sensores(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.CircuitoAr(),
                    Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),
                   Traducao.Termos.Drenagem(),

        };

        /// <summary>
        /// Five rows, including PreparacaoDoSistema, which no other list here contains.
        /// </summary>
        string[] TestesMF2 = new string[]

       {
                    Traducao.Termos.IdentificacaoBomba(),
                    Traducao.Termos.Falhas(),
                    Traducao.Termos.PreparacaoDoSistema(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),

       };

        /// <summary>
        /// Three rows. The air valve entry appears only in this list.
        /// </summary>
        string[] TestesEmitec = new string[]

       {
                    Traducao.Termos.ValvulaDeAr(),

                    Traducao.Termos.Bomba(),
                    Traducao.Termos.Dosagem()
       };

        /// <summary>
        /// Four rows, built from the same four terms that TestesTenneco uses before it splits
        /// dosing by voltage.
        /// </summary>
        string[] TestesBluetec = new string[]

      {

                     Traducao.Termos.EscorvaBomba(),
                     Traducao.Termos.Bomba(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Dosagem(),

      };

        /// <summary>
        /// Seven rows. VariacaoPressao and Valvula4x2 appear together here and in both Denox22
        /// lists.
        /// </summary>
        string[] TestesDenox21Iveco = new string[]

      {
                   Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.VariacaoPressao(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Valvula4x2(),
                    Traducao.Termos.Dosagem(),
                    Traducao.Termos.Sensores(),

      };


        /// <summary>
        /// Uses Identificacao rather than IdentificacaoBomba, and is the only list with Purga.
        /// </summary>
        string[] TestesDenox21Volvo = new string[]

      {
                    Traducao.Termos.Identificacao(),
                    Traducao.Termos.Falhas(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),
                    Traducao.Termos.Purga(),

      };


        /// <summary>
        /// The " FH4" suffix is appended after translation, so only the base word changes with
        /// language and the suffix is the same in every language.
        /// </summary>
        string[] TestesDenox22FH4 = new string[]

        {
                    Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.VariacaoPressao(),
                   Traducao.Termos.Injetor(),
                   Traducao.Termos.Valvula4x2(),
                   Traducao.Termos.Dosagem() + " FH4",


        };

        /// <summary>
        /// Same six entries as the FH4 list, except that the dosing label has no suffix.
        /// </summary>
        string[] TestesDenox22Meteor = new string[]
      {

                    Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.VariacaoPressao(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Valvula4x2(),
                    Traducao.Termos.Dosagem(),


      };


        /// <summary>
        /// Two dosing rows are told apart only by the voltage suffix added after the translated
        /// word.
        /// </summary>
        string[] TestesTenneco = new string[]

       {
                      Traducao.Termos.EscorvaBomba(),
                      Traducao.Termos.Bomba(),
                      Traducao.Termos.Injetor(),
                      Traducao.Termos.Dosagem()+" 12V",
                      Traducao.Termos.Dosagem()+" 24V"
       };

        /// <summary>
        /// Sensores is the last row here, after Dosagem.
        /// </summary>
        string[] TestesDenox51 = new string[]

       {
                    Traducao.Termos.EscorvaBomba(),
                     Traducao.Termos.Desempenho(),
                    Traducao.Termos.Injetor(),
                     Traducao.Termos.Dosagem(),
                     Traducao.Termos.Sensores(),
       };


        /// <summary>
        /// The last entry is a literal and not a Traducao term, so it reads the same in every
        /// language.
        /// </summary>
        string[] TestesLorvenia2 = new string[]
       {
                   Traducao.Termos.Identificacao(),
                    Traducao.Termos.Falhas(),
                    Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),
                    Traducao.Termos.Sensores(),
                   "Check Circuito"
       };


        /// <summary>
        /// Same four entries, in the same order, as TestesVW380.
        /// </summary>
        string[] TestesBradetoFase3 = new string[]
      {
                   Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),

      };

        /// <summary>
        /// Row names for CreateDocumentVW380. That method indexes three parallel arrays by the same
        /// position, so this list must keep exactly these four entries in this order (priming,
        /// injector, performance, dosing). Adding a fifth name without extending those arrays
        /// throws IndexOutOfRangeException in the table loop.
        /// </summary>
        string[] TestesVW380 = new string[]
      {
                   Traducao.Termos.EscorvaBomba(),
                    Traducao.Termos.Injetor(),
                    Traducao.Termos.Desempenho(),
                    Traducao.Termos.Dosagem(),

      };


        /// <summary>
        /// Public flags that choose between "Com Central" and "Sem Central" in the table's last
        /// column. The VW380 builder reads the Desempenho, Dosagem and Escorva flags, and the
        /// injector row uses none of them.
        /// </summary>
        public bool DesempenhoLorvenia2CSCentral = false;
        public bool DosagemLorvenia2CSCentral = false;
        public bool EscorvaLorvenia2CSCentral = false;
        public bool InjetorLorvenia2CSCentral = false;


        /// <summary>
        /// Linear spacing: 100 plus 260 per step, so pos 0 gives 100, pos 1 gives 360 and pos 3
        /// gives 880. The product pos * 260 is computed in int before it is widened to double.
        /// </summary>
        internal static double au(int pos)
        {
            // A negative pos gives a value below 100, and pos = -1 gives -160.
            return 100 + (pos * 260);
        }



        /// <summary>
        /// Static, so every instance and every Txt helper shares one value. It starts empty, and an
        /// empty or unrecognized code matches no case, so every helper then returns an empty
        /// string.
        /// </summary>
        static string ActualLanguage = "";

        /// <summary>
        /// Lays out the VW380 report on one A4 section: a centered title, vehicle and session
        /// details, a five-column results table, a signature line and a logo. Each table row
        /// combines one name from TestesVW380 with the same index in three parallel arrays: run
        /// status, approval and with-central text. Those values come from the Rel_Teste flags, the
        /// pass flags and the Lorvenia2CSCentral flags. Labels come from the Txt helpers, so
        /// ActualLanguage must already be set when this runs. It returns the document without
        /// rendering it.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentVW380()
        {
            // Create a new MigraDoc document
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();


            // Add a section to the document
            Section section = document.AddSection();
            // A4 is set on this section's PageSetup only.
            section.PageSetup.PageFormat = PageFormat.A4;



            // Empty paragraph that acts as a spacer above the title.
            Paragraph paragraph = section.AddParagraph();



            // Styles belong to the document, so changing the Normal font applies to every
            // paragraph and table cell that does not set its own font name.
            Style style1 = document.Styles["Normal"];

            style1.Font.Name = "Arial Unicode MS";


            // Title at 32 pt bold, centered, with no extra space above or below.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(32);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section heading at 16 pt bold with 1 cm above and below. The line break adds one
            // more empty line before the first detail.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();


            // Label plus value in a 12 pt paragraph. The detail paragraphs below follow the same
            // pattern.
            paragraph = section.AddParagraph(TxtNomeCliente() + this.Rel_Nome_Cliente);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + this.Rel_Placa);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();



            paragraph = section.AddParagraph(TxtObservacoes() + this.Rel_FalhaAlegada);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            // Second section heading, formatted like the vehicle heading but without the trailing
            // line break.
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + this.Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            paragraph.AddLineBreak();


            paragraph = section.AddParagraph(TxtSerialEquipamento() + this.Rel_Serial);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();


            paragraph = section.AddParagraph(TxtOrdemServico() + this.Rel_Ordem);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();


            paragraph = section.AddParagraph(TxtBombaTestada() + this.Rel_Bomba);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + this.Rel_Peca);
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            // The date is built from its parts in day/month/year order for every language, without
            // zero padding, so day 5 prints as "5" and not "05".
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            // The start time is printed as stored text, while the end time on the next line comes
            // from the clock at the moment this method runs.
            paragraph = section.AddParagraph(TxtInicioTeste() + this.Rel_InicioTeste);
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            paragraph.AddLineBreak();

            // Hour, minute and second are not padded, so a minute value of 7 prints as "7".
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();

            // Two more breaks on the last detail paragraph widen the gap before the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            Table table = section.AddTable();



            table.Format.Font.Size = Unit.FromPoint(12);
            // A plain double converts to a MigraDoc Unit in points, so every border is 0.25 pt.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;


            // Before you can add a row, you must define the columns
            Column column = table.AddColumn("4cm");

            // Five columns with widths 4, 4, 3, 3 and 3 cm, 17 cm in total. Rows expose exactly
            // these five cells, indexed 0 to 4 below.
            column.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;


            Column column3 = table.AddColumn("3cm");
            column3.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            Column column4 = table.AddColumn("3cm");
            column4.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;
            Column column5 = table.AddColumn("3cm");
            column5.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;


            // Now we add an initial row with headings
            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();

            // Header row. Only the first and third headings are localized; "Status", "OBS" and
            // "Com Central ?" are fixed literals.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            row.Cells[4].AddParagraph("Com Central ?");



            // Approval text for pump priming: "---" if the test was not run, otherwise Aprovado or
            // Reprovado from EscBomba. For example, run and failed gives the localized Reprovado.
            string testeEscBom = "---";
            if (Rel_TesteEscBom == true)
            {
                if (EscBomba == true) testeEscBom = TxtAprovado();
                else testeEscBom = TxtReprovado();
            }




            // With-central text for the priming row, taken from EscorvaLorvenia2CSCentral, or "--"
            // when the test was not run.
            string hist_teste_bomba = "";

            if (Rel_TesteEscBom == true)
            {

                if (EscorvaLorvenia2CSCentral == true) hist_teste_bomba = "Com Central";
                else hist_teste_bomba = "Sem Central";
            }
            else hist_teste_bomba = "--";




            // For the injector row the text is the fixed "Com ou Sem" whenever the test ran. No
            // central flag is consulted.
            string hist_teste_injetor = "";

            if (Rel_TesteInjetor == true)
            {

                hist_teste_injetor = "Com ou Sem";
            }
            else hist_teste_injetor = "--";


            // Run status for the injector. The "---" start value is always replaced by the if/else
            // below.
            string teste_ExecutadoInjetor = "---";


            if (Rel_TesteInjetor == true)
            {
                teste_ExecutadoInjetor = TxtRealizado();
            }
            else teste_ExecutadoInjetor = TxtNaoRealizado();






            // Dosing approval follows the same three-way rule as priming, using DosagemAprov.
            string testeDosagem = "---";

            if (Rel_TesteDosagem == true)

            {

                if (DosagemAprov == true)
                    testeDosagem = TxtAprovado();
                else testeDosagem = TxtReprovado();
            }




            // Performance approval, using DesempenhoAprov. For example, Rel_TesteDesemp true with
            // DesempenhoAprov false gives Reprovado.
            string testeDesempenho = "---";
            if (Rel_TesteDesemp == true)
            {
                if (DesempenhoAprov == true)
                    testeDesempenho = TxtAprovado();
                else testeDesempenho = TxtReprovado();
            }






            // Performance and dosing take their with/without central-unit text from the public
            // Lorvenia2CSCentral flags, even in this VW380 report.
            string hist_teste_desemp = "";

            if (Rel_TesteDesemp == true)
            {

                if (DesempenhoLorvenia2CSCentral == true) hist_teste_desemp = "Com Central";
                else hist_teste_desemp = "Sem Central";
            }
            else hist_teste_desemp = "--";



            // Dosing with-central text, following the same rule as performance.
            string hist_teste_dosagem = "";

            if (Rel_TesteDosagem == true)
            {

                if (DosagemLorvenia2CSCentral == true) hist_teste_dosagem = "Com Central";
                else hist_teste_dosagem = "Sem Central";
            }
            else hist_teste_dosagem = "--";


            // Run status strings for the Status column. Each is Realizado or Não Realizado in the
            // current language, never empty once the ifs below have run.
            string teste_ExecutadoEscBom = "";
            string teste_ExecutadoDesemp = "";

            string teste_ExecutadoDosagem = "";


            if (Rel_TesteEscBom == true) teste_ExecutadoEscBom = TxtRealizado();
            else teste_ExecutadoEscBom = TxtNaoRealizado();


            if (Rel_TesteDesemp == true) teste_ExecutadoDesemp = TxtRealizado();
            else teste_ExecutadoDesemp = TxtNaoRealizado();

            if (Rel_TesteDosagem == true) teste_ExecutadoDosagem = TxtRealizado();
            else teste_ExecutadoDosagem = TxtNaoRealizado();



            // Status column values, in TestesVW380 order: priming, injector, performance, dosing.
            string[] vetorTestes = new string[]
            {
               teste_ExecutadoEscBom,
               teste_ExecutadoInjetor,
               teste_ExecutadoDesemp,
               teste_ExecutadoDosagem,

            };


            // Approval column values in the same order. The injector slot is the fixed "---"
            // whether or not Rel_TesteInjetor is set.
            string[] statusTestes = new string[]
            {
              testeEscBom,
               "---",
               testeDesempenho,
               testeDosagem

            };

            // Values for the last column ("Com Central ?"), in the same order.
            string[] histTestes = new string[]
            {
              hist_teste_bomba,
              hist_teste_injetor,
              hist_teste_desemp,
              hist_teste_dosagem

            };



            // One row per test name, with i indexing all three arrays. For example, i = 2 writes
            // the Desempenho name, its run status, its approval text and the performance central
            // text.
            for (int i = 0; i < TestesVW380.Length; i++)
            {

                // Add another row

                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesVW380[i]);
                row.Cells[1].AddParagraph(vetorTestes[i]);
                row.Cells[2].AddParagraph(statusTestes[i]);
                // The OBS column is always left blank.
                row.Cells[3].AddParagraph("");
                row.Cells[4].AddParagraph(histTestes[i]);

            }






            // Centered empty paragraph with three breaks, leaving space between the table and the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();



            // The underscores form the signature line, printed centered at 12 pt.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);


            // Technician name followed by a localized suffix that starts with a comma, so an empty
            // name leaves the caption starting with that comma.
            paragraph = section.AddParagraph(this.Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Logo added from a fixed absolute path, centered and stretched to 250 × 100 points
            // whatever its own proportions are.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100); ;








            // The document is returned unrendered; GerarRelatorio sets the color mode and renders
            // it.
            return document;

        }


        /// <summary>
        /// Entry point: refreshes the language, builds the layout matching sistema, renders it to
        /// PDF and saves it under a name made from the order number and the current time. AddWM
        /// then reopens the saved file and draws on it, so the file is written twice. A second call
        /// within the same second with the same order number produces the same path.
        /// </summary>
        public void GerarRelatorio(string sistema)
        {



            // Called before any builder runs, because every label is read from ActualLanguage at
            // build time.
            GetLanguage();


            //salvando data e hora para o nome do arquivo
            string caminhoData = DateTime.Now.ToString();
            // DateTime.ToString uses the current culture. Spaces become '&', '/' becomes '_' and
            // ':' becomes '-', so the stamp contains neither the path separator nor the colon that
            // Windows forbids in file names.
            caminhoData = caminhoData.Replace(" ", "&");
            caminhoData = caminhoData.Replace("/", "_");
            caminhoData = caminhoData.Replace(":", "-");



            // The trailing '&' separates the order number from the timestamp in the file name;
            // with an empty order number the name part starts with "&".
            var OrdemSalvar = this.Rel_Ordem;
            OrdemSalvar += "&";

            // Fixed folder, prefix and ".pdf" extension; the folder must already exist for Save to
            // succeed.
            string path = "C:/Hybrid/Relatorios/RelatorioPumpConection_" + OrdemSalvar + caminhoData + ".pdf";


            // The document built here is the fallback. Any sistema value not matched by the
            // switch, including null, is rendered with CreateDocument's layout. Denox11Ixrano and
            // Denox11MAN build it a second time.
            MigraDoc.DocumentObjectModel.Document document = CreateDocument();


            // A C# string switch compares exactly and is case-sensitive, so a value such as
            // "vw380" is not matched and falls back to the first document.
            switch (sistema)
            {
                case "Denox11Ixrano":
                    document = CreateDocument();
                    break;
                case "Denox11MAN":
                    document = CreateDocument();
                    break;
                case "MF2":
                    document = CreateDocumentMF2();
                    break;
                case "Emitec":
                    document = CreateDocumentEmitec();
                    break;
                case "Denox21Iveco":
                    document = CreateDocument21Iveco();
                    break;
                case "Denox21Volvo":
                    document = CreateDocument21Volvo();
                    break;
                case "Bluetec":
                    document = CreateDocumentBluetec();
                    break;
                case "Denox22":
                    document = CreateDocumentDenox22();
                    break;
                case "Denox6HD":
                    document = CreateDocumentDenox6HD();
                    break;
                case "Tenneco":
                    document = CreateDocumentTenneco();
                    break;
                case "Denox51":
                    document = CreateDocumentDenox51();
                    break;
                case "Denox22FH4":
                    document = CreateDocumentDenox22FH4();
                    break;

                case "DenoxMeteor":
                    document = CreateDocumentDenox22Meteor();
                    break;

                case "Lorvenia2":
                    document = CreateDocumentLorvenia2();
                    break;
                case "MF3":
                    document = CreateDocumentMF3();
                    break;

                // VW380 is the only layout defined here; the other builders are called by name.
                case "VW380":
                    document = CreateDocumentVW380();
                    break;

                case "Denox11DAF":
                    document = CreateDocumentDenox11DAF();
                    break;
                    
                    

            }



            // Create a renderer and prepare (=layout) the document
            document.UseCmykColor = true;
            // UseCmykColor must be set before RenderDocument, which lays out the whole document.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer()
            {
                Document = document
            };
            // After RenderDocument, PdfDocument holds the finished pages, ready to save.
            renderer.RenderDocument();

            // Save the document...
            renderer.PdfDocument.Save(path);





            // Page 0 with the image enabled: only the first page gets the border and background
            // image.
            AddWM(path, 0, true);

        }

        /// <summary>
        /// Reopens a saved PDF, draws a navy border and, when wm is true, a background image on one
        /// page, then saves back to the same file. _page must be a valid page index. The drawing is
        /// added on top of the page's existing content.
        /// </summary>
        private void AddWM(string fileLocation, int _page = 0, bool wm = true)
        {
            // PdfReader.Open with only a path opens the document for modification, which the later
            // Save in place needs.
            PdfSharp.Pdf.PdfDocument pdfDocument = PdfReader.Open(fileLocation);
            int pageCount = pdfDocument.Pages.Count;

            PdfSharp.Pdf.PdfPage page = pdfDocument.Pages[_page];
            // Graphics drawn through gfx are appended to this page's content.
            XGraphics gfx = XGraphics.FromPdfPage(page);

            // The image is drawn at its own size in points, read from PointWidth and PointHeight.
            XImage img = XImage.FromFile("C:/Hybrid/Data/logoBG20.png");
            double width = img.PointWidth;
            double height = img.PointHeight;

            // Top-left corner of the image, in points from the page's top-left corner.
            double x = 60;
            double y = 250;
            // Pen width of π points, about 3.14.
            XPen pen = new XPen(XColors.Navy, Math.PI);
            // Rectangle from (10, 10), 575 wide and 820 tall. On an A4 page of about 595 × 842
            // points this leaves about 10 points on the right and about 12 at the bottom.
            gfx.DrawRectangle(pen, 10, 10, 575, 820);

            XRect dest = new XRect(x, y, width, height);
            // With wm false only the image is skipped; the border is still drawn.
            if (wm)
                gfx.DrawImage(img, dest);

            // Overwrites the file at the same path.
            pdfDocument.Save(fileLocation);
        }


        /// <summary>
        /// Each Txt helper maps ActualLanguage ("IT", "PTBR", "EN", "ES") to a fixed string and
        /// returns an empty string for any other value. The language codes are compared exactly.
        /// </summary>
        static string TxtTitleRelatorio()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Rapporto";
                    break;
                case "PTBR":
                    texto = "Relatório";
                    break;
                case "EN":
                    texto = "Report";
                    break;
                case "ES":
                    texto = "Reporte";
                    break;
            }

            return texto;
        }


        /// <summary>
        /// Status column text for a test that ran.
        /// </summary>
        static string TxtRealizado()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Compiuto";
                    break;
                case "PTBR":
                    texto = "Realizado";
                    break;
                case "EN":
                    texto = "Accomplished";
                    break;
                case "ES":
                    texto = "Logrado";
                    break;
            }

            return texto;
        }


        /// <summary>
        /// Status column text for a test that did not run.
        /// </summary>
        static string TxtNaoRealizado()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Non realizzato";
                    break;
                case "PTBR":
                    texto = "Não Realizado";
                    break;
                case "EN":
                    texto = "Unrealized";
                    break;
                case "ES":
                    texto = "No realizado";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// EN and ES both return "Ok", so approved rows read the same in those two languages.
        /// </summary>
        static string TxtAprovado()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Approvato";
                    break;
                case "PTBR":
                    texto = "Aprovado";
                    break;
                case "EN":
                    texto = "Ok";
                    break;
                case "ES":
                    texto = "Ok";
                    break;
            }

            return texto;
        }



        /// <summary>
        /// Approval text for a failed test that ran.
        /// </summary>
        static string TxtReprovado()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Non approvato";
                    break;
                case "PTBR":
                    texto = "Reprovado";
                    break;
                case "EN":
                    texto = "Disapproved";
                    break;
                case "ES":
                    texto = "Desaprobado";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Starts with a comma because it is appended directly after the technician name on the
        /// signature caption.
        /// </summary>
        static string TxtTecnicoResponsavelAssin()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = ", tecnico responsabile";
                    break;
                case "PTBR":
                    texto = ", Técnico responsavel";
                    break;
                case "EN":
                    texto = ", responsible technician ";
                    break;
                case "ES":
                    texto = ", técnico responsable ";
                    break;
            }

            return texto;
        }


        /// <summary>
        /// Heading of the table's first column.
        /// </summary>
        static string TxtTableTests()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Prove";
                    break;
                case "PTBR":
                    texto = "Testes";
                    break;
                case "EN":
                    texto = "Tests";
                    break;
                case "ES":
                    texto = "Pruebas";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Heading of the table's third column.
        /// </summary>
        static string TxtTableAprovacao()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Approvazione";
                    break;
                case "PTBR":
                    texto = "Aprovação";
                    break;
                case "EN":
                    texto = "Approval";
                    break;
                case "ES":
                    texto = "Aprobación";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Vehicle section heading, with no trailing colon, unlike the field labels.
        /// </summary>
        static string TxtTitleInfoVei()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Informazioni sul veicolo";
                    break;
                case "PTBR":
                    texto = "Informações do veículo";
                    break;
                case "EN":
                    texto = "Vehicle Information";
                    break;
                case "ES":
                    texto = "Información del vehículo";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Field labels such as this one end in ": " so the value can be concatenated straight
        /// after.
        /// </summary>
        static string TxtNomeCliente()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Nome del cliente: ";
                    break;
                case "PTBR":
                    texto = "Nome do cliente: ";
                    break;
                case "EN":
                    texto = "Client name: ";
                    break;
                case "ES":
                    texto = "Nombre del cliente: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_Placa.
        /// </summary>
        static string TxtPlacaVeiculo()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Targa del veicolo: ";
                    break;
                case "PTBR":
                    texto = "Placa do veículo: ";
                    break;
                case "EN":
                    texto = "Vehicle Plate: ";
                    break;
                case "ES":
                    texto = "Matrícula del vehículo: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_FalhaAlegada.
        /// </summary>
        static string TxtObservacoes()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Commenti: ";
                    break;
                case "PTBR":
                    texto = "Observações: ";
                    break;
                case "EN":
                    texto = "Comments: ";
                    break;
                case "ES":
                    texto = "Comentarios: ";
                    break;
            }

            return texto;
        }


        /// <summary>
        /// Label form, ending in ": ". The signature form is TxtTecnicoResponsavelAssin.
        /// </summary>
        static string TxtTecnicoResponsavel()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Tecnico responsabile: ";
                    break;
                case "PTBR":
                    texto = "Técnico responsavel: ";
                    break;
                case "EN":
                    texto = "Responsible Technician: ";
                    break;
                case "ES":
                    texto = "Técnico Responsable: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_Serial.
        /// </summary>
        static string TxtSerialEquipamento()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Equipaggiamento seriale: ";
                    break;
                case "PTBR":
                    texto = "Serial Equipamento: ";
                    break;
                case "EN":
                    texto = "Serial Equipment: ";
                    break;
                case "ES":
                    texto = "Equipo de Serie: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_Ordem.
        /// </summary>
        static string TxtOrdemServico()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Ordine di servizio: ";
                    break;
                case "PTBR":
                    texto = "Ordem de serviço: ";
                    break;
                case "EN":
                    texto = "Order of Service: ";
                    break;
                case "ES":
                    texto = "Orden de servicio: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_Bomba.
        /// </summary>
        static string TxtBombaTestada()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Pompa testata: ";
                    break;
                case "PTBR":
                    texto = "Bomba Testada: ";
                    break;
                case "EN":
                    texto = "Pump Tested: ";
                    break;
                case "ES":
                    texto = "Bomba probada: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before Rel_Peca.
        /// </summary>
        static string TxtNumPeca()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Numero pezzo: ";
                    break;
                case "PTBR":
                    texto = "Numero da peça: ";
                    break;
                case "EN":
                    texto = "Piece number: ";
                    break;
                case "ES":
                    texto = "Número de pieza: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// IT and PTBR return the same word.
        /// </summary>
        static string TxtData()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Data: ";
                    break;
                case "PTBR":
                    texto = "Data: ";
                    break;
                case "EN":
                    texto = "Date: ";
                    break;
                case "ES":
                    texto = "Fecha: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before the stored start time.
        /// </summary>
        static string TxtInicioTeste()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Inizio prova: ";
                    break;
                case "PTBR":
                    texto = "Início do teste: ";
                    break;
                case "EN":
                    texto = "Test start: ";
                    break;
                case "ES":
                    texto = "Inicio de prueba: ";
                    break;
            }

            return texto;
        }

        /// <summary>
        /// Label placed before the clock time taken at build time.
        /// </summary>
        static string TxtFimTeste()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Fine della prova: ";
                    break;
                case "PTBR":
                    texto = "Fim do teste: ";
                    break;
                case "EN":
                    texto = "End of test : ";
                    break;
                case "ES":
                    texto = "Fin de Prueba: ";
                    break;
            }

            return texto;
        }
        /// <summary>
        /// For IT, EN and ES this returns the same text as TxtTableTests; only PTBR differs.
        /// </summary>
        static string TxtTestesRealizados()
        {
            string texto = "";
            switch (ActualLanguage)
            {
                case "IT":
                    texto = "Prove";
                    break;
                case "PTBR":
                    texto = "Testes Realizados";
                    break;
                case "EN":
                    texto = "Tests";
                    break;
                case "ES":
                    texto = "Pruebas";
                    break;
            }

            return texto;
        }
    }
}
