/*
 * Builds MigraDoc documents for two pump test reports, each made by one method that reads this
 * class's boolean test flags and text fields and returns a Document that has not been rendered.
 * Each method first turns the flags into row text held in three eight-slot arrays. It then lays
 * out one A4 section in a fixed order: title, customer and vehicle block, test session block, a
 * five-column results table, signature line and logo. Table rows are built by index, so a row's
 * name, status, approval and ComCentral text must sit at the same index in every array. The issue
 * date and end time are read from the clock when the method runs. The two methods differ only in
 * where the row names come from and in how the ComCentral text is worded.
 */
using Newtonsoft.Json.Bson;
using System;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Paragraph = MigraDoc.DocumentObjectModel.Paragraph;
using Table = MigraDoc.DocumentObjectModel.Tables.Table;

namespace PumpConection
{
    partial class GeradorDeRelatorio
    {

        ///RELATORIO LORVENIA 2
        private Document CreateDocumentLorvenia2() // Faz o relatório
        {
            // Builds the Lorvenia 2 report. Table row i pairs TestesLorvenia2[i] with Testes1[i],
            // Status[i] and ComCentral[i]. The three arrays hold 8 entries, so TestesLorvenia2 with
            // more than 8 names throws IndexOutOfRangeException, and any entries past its length
            // are never printed.
            string Rel_TesteIdent, Rel_TesteFalhas, Rel_TesteSensores, Rel_TesteCircAr, Rel_TesteEscSist,
            Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteDrenagem, Rel_TesteDosagem, Rel_TestePreparacao,
            Rel_TesteInjetor, Rel_TesteValvAr, Rel_TesteBomba, Rel_TesteVarPress, Rel_TestePurga, Rel_CheckCircuito;

            // Holds the Status column text, one entry per table row.
            string[] Testes1 = new string[8];


            // Each of these locals becomes "---" when its test flag is false. Otherwise it becomes
            // the approved or rejected text, depending on that test's result flag.
            string ES_ESB, CAr_ESB, Dos_ESB, Des_ESB, Dos_ESB2, Sen_ESB;

            // Holds the approval column text, one entry per table row.
            string[] Status = new string[8];


            // Every entry is reassigned further down, so these starting values only fix the array
            // size at eight.
            string[] ComCentral = { "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central" };

            // Each string local has the same name as a boolean field. The this. prefix is what
            // reads the field; without it the expression would read the string local and would not
            // compile as a condition.
            Rel_TesteIdent = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteFalhas = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDesemp = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteSensores = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteCircAr = this.Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteEscSist = this.Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteEscBom = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDrenagem = this.Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TestePreparacao = this.Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteBomba = this.Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteValvAr = this.Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteInjetor = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteVarPress = this.Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            Rel_TestePurga = this.Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            Rel_CheckCircuito = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // This order sets the table's row order and must match the order of the names in
            // TestesLorvenia2. Changing one without the other puts a result on the wrong test's row.
            Testes1[0] = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            // The index in Testes1 is the row index. Row 1 shows the Falhas flag, and row 2 shows
            // the EscBom flag, not EscSist.
            Testes1[1] = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            Testes1[2] = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            Testes1[3] = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            Testes1[4] = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            Testes1[5] = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Testes1[6] = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            Testes1[7] = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // The ternaries nest. If the test did not run, the result is "---"; otherwise the
            // result flag picks the text. For example, Rel_TesteDesemp true with DesempenhoAprov
            // false gives the rejected text.
            ES_ESB = !this.Rel_TesteEscBom ? "---" : this.EscBomba ? TxtAprovado() : TxtReprovado();
            CAr_ESB = !this.Rel_TesteCircAr ? "---" : this.CircArAprov ? TxtAprovado() : TxtReprovado();
            Dos_ESB = !this.Rel_TesteDosagem ? "---" : this.DosagemAprov ? TxtAprovado() : TxtReprovado();
            Des_ESB = !this.Rel_TesteDesemp ? "---" : this.DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            Dos_ESB2 = !this.Rel_TesteVarPress ? "---" : this.VarPress ? TxtAprovado() : TxtReprovado();
            Sen_ESB = !this.Rel_CheckCircuito ? "---" : this.CheckCircAprov ? TxtAprovado() : TxtReprovado();



            // Only rows 4 and 5 carry a real approval result (performance and dosage). Every other
            // row shows the fixed "---" whatever its test outcome.
            Status[0] = "---";
            Status[1] = "---";
            Status[2] = "---";
            Status[3] = "---";
            // Des_ESB still becomes "---" when the performance test did not run, so a skipped test
            // never shows as approved.
            Status[4] = Des_ESB;
            Status[5] = Dos_ESB;
            Status[6] = "---";
            Status[7] = "---";

            // Rows whose test did not run show "--", two dashes. The approval column uses three.
            ComCentral[0] = this.Rel_TesteIdent ? Traducao.Termos.ComCentral() : "--";
            ComCentral[1] = this.Rel_TesteFalhas ? Traducao.Termos.ComCentral() : "--";
            // Three outcomes: test not run gives "--"; run with EscorvaLorvenia2CSCentral true
            // gives the ComCentral term; run with it false gives the SemCentral term.
            ComCentral[2] = this.Rel_TesteEscBom ? this.EscorvaLorvenia2CSCentral ? Traducao.Termos.ComCentral() : Traducao.Termos.SemCentral() : "--";
            // The injector row shows the combined ComSemCentral term whenever that test ran. No
            // flag chooses between the two.
            ComCentral[3] = this.Rel_TesteInjetor ? Traducao.Termos.ComSemCentral() : "--";
            ComCentral[4] = this.Rel_TesteDesemp ? this.DesempenhoLorvenia2CSCentral ? Traducao.Termos.ComCentral() : Traducao.Termos.SemCentral() : "--";
            ComCentral[5] = this.Rel_TesteDosagem ? this.DosagemLorvenia2CSCentral ? Traducao.Termos.ComCentral() : Traducao.Termos.SemCentral() : "--";
            ComCentral[6] = this.Rel_TesteSensores ? Traducao.Termos.ComCentral() : "--";
            ComCentral[7] = this.Rel_CheckCircuito ? Traducao.Termos.ComCentral() : "--";



            // Document >> Section >> Paragraph --- Conteúdo
            Document document = new Document();
            // Everything goes into this one section, so the page format set here applies to the
            // whole report.
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            // This adds an empty first paragraph. The variable is reassigned before it is used, so
            // that blank paragraph stays above the title.
            Paragraph paragraph = section.AddParagraph();


            // Paragraphs and table cells use the Normal style unless they set their own format, so
            // this font reaches all report text, including the translated labels.
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";   //Sete para traduzir o relatorio

            // Título
            paragraph = section.AddParagraph(TxtTitleRelatorio()); ;
            // Title: centered, 32 pt bold, with no spacing before or after, so the subtitle's 1 cm
            // space before is the only gap below it.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";


            // SUBTITULO
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            // Section headings are 16 pt bold with 1 cm above and below. The line break adds one
            // more blank line.
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            //SUBTITULO END

            // NOME CLIENTE         
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            // PLACA       
            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // OBSERVAÇÕES
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // TESTES REALIZADOS
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            // NOME DO TÉCNICO
            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Serial
            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Ordem
            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // BOMBA TESTADA
            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            //Peca Testada
            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Data de Emissão
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Inicio do Teste
            paragraph = section.AddParagraph(TxtInicioTeste() + this.Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Fim do Teste
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The extra line breaks leave space between the session details and the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            

            // Create a Table of the MigraDoc document
            Table gTable = section.AddTable();
            // The font size set on the table applies to all its cells. The border width is a
            // double, so it is measured in points.
            gTable.Format.Font.Size = 12;
            gTable.Borders.Width = 0.25;
            // A LeftIndent of zero lines the table up with the left page margin.
            gTable.Rows.LeftIndent = 0;

            // Cria as Colunas da Tabela 
            Column gcolumn = gTable.AddColumn("4cm");
            // There are five columns, 4 + 4 + 3 + 3 + 3 = 17 cm wide. Each row fills Cells[0] to
            // Cells[4], so adding a column also needs a matching cell in the header row and in
            // each data row.
            gcolumn.Format.Alignment = ParagraphAlignment.Left;

            gcolumn = gTable.AddColumn("4cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;

            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;

            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;

            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;


            // Cria as linhas do cedecalho da tabela
            Row grow = gTable.AddRow();

            grow.Cells[0].AddParagraph(TxtTableTests());
            grow.Cells[1].AddParagraph("Status");
            grow.Cells[2].AddParagraph(TxtTableAprovacao());
            grow.Cells[3].AddParagraph("OBS");
            // The header text is a fixed Portuguese string, while the cells below may hold the
            // translated Traducao.Termos wording.
            grow.Cells[4].AddParagraph("Com Central ?");



            //Inicializa a criacao conformr os testes foram realizados
            for (int i = 0; i < TestesLorvenia2.Length; i++)
            {
                // Each pass adds one row and fills all five cells from index i.
                grow = gTable.AddRow();
                grow.Cells[0].AddParagraph(TestesLorvenia2[i]);
                grow.Cells[1].AddParagraph(Testes1[i]);
                grow.Cells[2].AddParagraph(Status[i]);
                // The OBS cell is always left empty.
                grow.Cells[3].AddParagraph("");
                grow.Cells[4].AddParagraph(ComCentral[i]);
            }

            //Cria os dados de aprovação ou nao da bomba e rodape do relatorio
            paragraph = section.AddParagraph("");
            // This empty paragraph with three line breaks leaves a vertical gap between the table
            // and the signature line.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscores print a centered line for a signature.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician name comes before the signature label text, with no separator added
            // here.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); ;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is read from a fixed absolute path. It is centered and scaled to 250 × 100
            // points.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            //Return da Criacao do Relatorio
            return document;
        }







        ///RELATORIO MF3
        private Document CreateDocumentMF3() // Faz o relatório
        {

            ////////////////////////////////////////////////



            string Rel_TesteIdent, Rel_TesteFalhas, Rel_TesteSensores, Rel_TesteCircAr, Rel_TesteEscSist,
            Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteDrenagem, Rel_TesteDosagem, Rel_TestePreparacao,
            Rel_TesteInjetor, Rel_TesteValvAr, Rel_TesteBomba, Rel_TesteVarPress, Rel_TestePurga, Rel_CheckCircuito;


            // Builds the MF3 report. It uses the same page layout and table as the Lorvenia 2
            // report, but takes its row names from TestesBradetoFase3.
            string[] Testes = new string[8];

            // These are worked out exactly as in the Lorvenia 2 report. Des_ESB and Dos_ESB fill
            // rows 4 and 5 of the approval column.
            string ES_ESB, CAr_ESB, Dos_ESB, Des_ESB, Dos_ESB2, Sen_ESB;

            // Holds the approval column text for the MF3 table, one entry per row.
            string[] Aprovado = new string[8];

            // Eight slots, one per table row. Every entry is replaced below.
            string[] ComCentral = { "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central", "Com Central" };


            ////////////////////////////////////    

            Rel_TesteIdent = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteFalhas = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDesemp = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDosagem = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteSensores = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteCircAr = this.Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteEscSist = this.Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteEscBom = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteDrenagem = this.Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            Rel_TestePreparacao = this.Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteBomba = this.Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteValvAr = this.Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteInjetor = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            Rel_TesteVarPress = this.Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            Rel_TestePurga = this.Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            Rel_CheckCircuito = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();


            // This row order matches the Lorvenia 2 report, so TestesBradetoFase3 must list its
            // test names in the same order for each result to land on its own row.
            Testes[0] = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            Testes[1] = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            Testes[2] = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            Testes[3] = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            Testes[4] = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            Testes[5] = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            Testes[6] = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            Testes[7] = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();



            // A test that did not run shows "---". A test that ran shows approved or rejected,
            // taken from its result flag.
            ES_ESB = !this.Rel_TesteEscBom ? "---" : this.EscBomba ? TxtAprovado() : TxtReprovado();
            CAr_ESB = !this.Rel_TesteCircAr ? "---" : this.CircArAprov ? TxtAprovado() : TxtReprovado();
            Dos_ESB = !this.Rel_TesteDosagem ? "---" : this.DosagemAprov ? TxtAprovado() : TxtReprovado();
            Des_ESB = !this.Rel_TesteDesemp ? "---" : this.DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            Dos_ESB2 = !this.Rel_TesteVarPress ? "---" : this.VarPress ? TxtAprovado() : TxtReprovado();
            Sen_ESB = !this.Rel_CheckCircuito ? "---" : this.CheckCircAprov ? TxtAprovado() : TxtReprovado();


            // Only rows 4 and 5 show an approval result. The rest are fixed "---".
            Aprovado[0] = "---";
            Aprovado[1] = "---";
            Aprovado[2] = "---";
            Aprovado[3] = "---";
            Aprovado[4] = Des_ESB;
            Aprovado[5] = Dos_ESB;
            Aprovado[6] = "---";
            Aprovado[7] = "---";

            // These labels are fixed Portuguese text, so they do not follow the Traducao.Termos
            // wording used in the Lorvenia 2 report. All eight entries are reassigned here, so the
            // array's starting values never reach the table.
            ComCentral[0] = this.Rel_TesteIdent ? "Com Central" : "--";
            ComCentral[1] = this.Rel_TesteFalhas ? "Com Central" : "--";
            // Reads the same EscorvaLorvenia2CSCentral, DesempenhoLorvenia2CSCentral and
            // DosagemLorvenia2CSCentral flags as the Lorvenia 2 report.
            ComCentral[2] = this.Rel_TesteEscBom ? this.EscorvaLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--";
            // The injector row always shows "Com ou Sem" when that test ran, with no flag choosing
            // between with and without.
            ComCentral[3] = this.Rel_TesteInjetor ? "Com ou Sem" : "--";
            ComCentral[4] = this.Rel_TesteDesemp ? this.DesempenhoLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--";
            ComCentral[5] = this.Rel_TesteDosagem ? this.DosagemLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--";
            ComCentral[6] = this.Rel_TesteSensores ? "Com Central" : "--";
            ComCentral[7] = this.Rel_CheckCircuito ? "Com Central" : "--";


            // Document >> Section >> Paragraph --- Conteúdo
            Document document = new Document();
            // A single A4 section holds the whole report, as in the Lorvenia 2 report.
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();


            Style style = document.Styles["Normal"];
            // This sets the Normal style's font, so all text that does not override it uses this
            // font.
            style.Font.Name = "Arial Unicode MS";

            // Título
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";
            // SUBTITULO
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();
            // NOME CLIENTE         
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // PLACA       
            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // OBSERVAÇÕES
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // TESTES REALIZADOS
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            // NOME DO TÉCNICO
            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Serial
            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Ordem
            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // BOMBA TESTADA
            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            //Peca Testada
            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Data de Emissão
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Inicio do Teste
            paragraph = section.AddParagraph(TxtInicioTeste() + this.Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Fim do Teste
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();



            // Create a Table of the MigraDoc document
            Table gTable = section.AddTable();
            // Table setup matches the other report: 12 pt text, borders 0.25 pt wide, no left
            // indent.
            gTable.Format.Font.Size = 12;
            gTable.Borders.Width = 0.25;
            gTable.Rows.LeftIndent = 0;
            // Cria as Colunas da Tabela 
            Column gcolumn = gTable.AddColumn("4cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;
            gcolumn = gTable.AddColumn("4cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;
            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;
            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;
            gcolumn = gTable.AddColumn("3cm");
            gcolumn.Format.Alignment = ParagraphAlignment.Left;
            // Cria as linhas do cedecalho da tabela
            Row grow = gTable.AddRow();
            grow.Cells[0].AddParagraph(TxtTableTests());
            grow.Cells[1].AddParagraph("Status");
            grow.Cells[2].AddParagraph(TxtTableAprovacao());
            grow.Cells[3].AddParagraph("OBS");
            grow.Cells[4].AddParagraph("Com Central ?");


            //Inicializa a criacao conformr os testes foram realizados
            for (int i = 0; i < TestesBradetoFase3.Length; i++)
            {
                grow = gTable.AddRow();
                grow.Cells[0].AddParagraph(TestesBradetoFase3[i]);
                grow.Cells[1].AddParagraph(Testes[i]);
                grow.Cells[2].AddParagraph(Aprovado[i]);
                // The OBS column is left empty in every data row.
                grow.Cells[3].AddParagraph("");
                grow.Cells[4].AddParagraph(ComCentral[i]);
            }





            //Cria os dados de aprovação ou nao da bomba e rodape do relatorio
            paragraph = section.AddParagraph("");
            // The three line breaks make the gap between the table and the signature line.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The signature caption puts the technician name before the signature label.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The same fixed logo path and 250 × 100 point size as the Lorvenia 2 report, centered
            // horizontally.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            //Return da Criacao do Relatorio



            return document;
        }









    }
}
