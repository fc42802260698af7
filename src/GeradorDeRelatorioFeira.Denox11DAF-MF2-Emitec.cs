/*
 * Builds three printable A4 pump-test reports with MigraDoc, one per method, each returning an
 * unrendered Document. Every method lays out the same page: a centered title, customer and vehicle
 * lines, test metadata with the date and end time taken from the clock, a four-column table of
 * tests, a signature line and a logo. The methods read shared class state: Rel_ fields for the
 * text and test flags, approval flags such as DosagemAprov, the Txt label methods and one
 * test-name array each. Those fields must already be filled before a method is called, since each
 * value is copied into the document at build time. The three methods differ only in which tests
 * fill the table rows.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using System;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Builds the report whose table rows come from testesDENOC11DAF, with nine status values
        /// and nine approval values. The caller gets the document object back and is left to render
        /// or save it.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentDenox11DAF()
        {
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            MigraDoc.DocumentObjectModel.Paragraph paragraph;
            // A4 is set on this one section's PageSetup; all content goes into this section, so
            // the whole report uses it.
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;


            // The empty first paragraph leaves a blank line at the top of the page above the
            // title.
            paragraph = section.AddParagraph();
            // Changing the Normal style sets the default font for every paragraph and cell in this
            // document that sets no font name of its own, including the one just added, because
            // MigraDoc applies styles when rendering.
            Style style = document.Styles["Normal"];

            style.Font.Name = "Arial Unicode MS";

            // The title is 32 pt, bold and centered, with zero spacing so it sits right under the
            // blank first line.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // The 1 cm spacing before and after, plus the extra line break inside the paragraph,
            // sets this bold heading apart from the customer lines below.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph.AddLineBreak();

            // Each info line is a label from a Txt method joined to a Rel_ value; a null value
            // concatenates as empty, so only the label is printed.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The second heading uses the same 16 pt bold format with 1 cm spacing and opens the
            // test metadata block.
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            // The technician, serial, service order, pump and part lines all follow the label plus
            // Rel_ value pattern at 12 pt.
            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The date is assembled from separate Day, Month and Year values with no zero padding
            // and no culture formatting, so day 5 of month 3 prints as "5/3/" followed by the
            // year.
            paragraph = section.AddParagraph(TxtData()   +  DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time comes from the stored Rel_InicioTeste, while the end time on the next
            // line is read from the clock when the document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Hours, minutes and seconds are not padded, so 9 h 5 min 7 s prints as "9:5:7"; the
            // three line breaks leave space before the table.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            #region Table

            // The table has 0.25 pt borders on every cell and no left indent, so it starts at the
            // left margin.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Four equal 4 cm columns, 16 cm in all, hold the test name, status, approval and an
            // observation cell.
            Column column1 = table.AddColumn(Unit.FromCentimeter(4));
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn(Unit.FromCentimeter(4));
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn(Unit.FromCentimeter(4));
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn(Unit.FromCentimeter(4));
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Adicionar cabeçalhos das colunas

            Row rowhead = table.AddRow();
            // The header is an ordinary first row; the test and approval headings come from Txt
            // methods, while "Status" and "OBS" are fixed text.
            rowhead.Cells[0].AddParagraph(TxtTableTests());
            rowhead.Cells[1].AddParagraph("Status");
            rowhead.Cells[2].AddParagraph(TxtTableAprovacao());
            rowhead.Cells[3].AddParagraph("OBS");

            // Each status is TxtRealizado() when its Rel_Teste flag is true and TxtNaoRealizado()
            // when it is false.
            string identStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string falhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string sensoresStatus = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string escSistStatus = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string circArStatus = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string escBomStatus = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string desempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string drenagemStatus = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string dosagemStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();

            // The position of each status in this array decides which table row it lands in, so
            // the rows line up only if testesDENOC11DAF lists its tests in this same order.
            string[] valores = new string[]
                {
            identStatus, falhasStatus, sensoresStatus,
            escSistStatus, circArStatus, escBomStatus,
            desempStatus, drenagemStatus, dosagemStatus
                };

            String escBombaString = Rel_TesteEscBom ? EscBomba ? "---" : "---" : "---";


            // Approval has three states: "---" when the test flag is off, whatever the approval
            // flag says, otherwise TxtAprovado() or TxtReprovado(); for example, Rel_TesteCircAr
            // true and CircArAprov false gives TxtReprovado().
            string circArAprov = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagemAprov = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string desempenhoAprov = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";

            // This array follows the same order as valores; rows whose tests have no pass or fail
            // result always show "---".
            string[] resultados = new string[]
                  {
            "---", "---", "---",
            "---", circArAprov, escBombaString,
            desempenhoAprov, "---", dosagemAprov
                  };


            // The loop count comes from testesDENOC11DAF, while valores and resultados hold nine
            // entries each: a longer name array throws IndexOutOfRangeException, and a shorter one
            // leaves the last statuses off the table. The OBS cell is left empty.
            for (int i = 0; i < testesDENOC11DAF.Length; i++)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(testesDENOC11DAF[i]);
                row.Cells[1].AddParagraph(valores[i]);
                row.Cells[2].AddParagraph(resultados[i]);
                row.Cells[3].AddParagraph("");
            }


            // An empty centered paragraph with three line breaks makes the vertical gap between
            // the table and the signature line.
            paragraph = section.AddParagraph("");

            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscore run is the signature line, with the technician's name and the
            // signature label centered under it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The name comes first, followed by the label from TxtTecnicoResponsavelAssin(); the
            // two breaks give space before the logo.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The logo is taken from a fixed absolute path and centered. Width and height are both
            // set, so its box is 250 by 100 points.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250); // Ajuste o tamanho conforme necessário
            image.Height = Unit.FromPoint(100);



            #endregion Table






            // The document is returned unrendered; the caller passes it to a renderer.
            return document;
        }

        /// <summary>
        /// Builds the same page as CreateDocumentDenox11DAF, but the table rows come from
        /// TestesMF2, with five status and approval values.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentMF2()
        {
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            MigraDoc.DocumentObjectModel.Paragraph paragraph;
            // The page setup, title, info lines and date and time fields below match the other two
            // methods, line for line.
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;


            paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];

            style.Font.Name = "Arial Unicode MS";

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The date and end time use the same unpadded pieces read from DateTime.Now, for
            // example "9:5:7" for 9 h 5 min 7 s.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            #region Table

            // The table, column widths and header row are the same as in the other reports.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column1 = table.AddColumn(Unit.FromCentimeter(4));
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn(Unit.FromCentimeter(4));
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn(Unit.FromCentimeter(4));
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn(Unit.FromCentimeter(4));
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Adicionar cabeçalhos das colunas

            Row rowhead = table.AddRow();
            rowhead.Cells[0].AddParagraph(TxtTableTests());
            rowhead.Cells[1].AddParagraph("Status");
            rowhead.Cells[2].AddParagraph(TxtTableAprovacao());
            rowhead.Cells[3].AddParagraph("OBS");

            // The five statuses run in the order identification, faults, preparation, performance
            // and dosing, and row i pairs TestesMF2[i] with the status at position i.
            string identStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string falhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string prepStatus = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string desempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string dosagemStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();

            string[] valores = new string[]
                {
                    identStatus, falhasStatus, prepStatus,
                    desempStatus, dosagemStatus
                };

            String escBombaString = Rel_TesteEscBom ? EscBomba ? "---" : "---" : "---";


            string circArAprov = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            // Dosing and performance approval use the same three states: "---" when the test was
            // not run, otherwise the approved or rejected label.
            string dosagemAprov = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string desempenhoAprov = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";

            // Only the last two rows, performance and dosing, carry an approval result; the first
            // three always show "---".
            string[] resultados = new string[]
                  {
            "---", "---", "---",
             desempenhoAprov, dosagemAprov
                  };


            // TestesMF2 may hold at most five names, since valores and resultados each have five
            // entries and are indexed by the loop counter.
            for (int i = 0; i < TestesMF2.Length; i++)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(TestesMF2[i]);
                row.Cells[1].AddParagraph(valores[i]);
                row.Cells[2].AddParagraph(resultados[i]);
                row.Cells[3].AddParagraph("");
            }


            paragraph = section.AddParagraph("");

            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The signature block and logo below are the same as in the other two methods.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak(); 
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250); // Ajuste o tamanho conforme necessário
            image.Height = Unit.FromPoint(100);




            #endregion Table






            // The finished MF2 document is returned unrendered.
            return document;
        }
        /// <summary>
        /// Builds the same page layout again, but the table rows come from TestesEmitec, with three
        /// status and approval values.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentEmitec()
        {
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            MigraDoc.DocumentObjectModel.Paragraph paragraph;
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;


            paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];

            style.Font.Name = "Arial Unicode MS";

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The date and the end time are built the same way as in the other reports, read from
            // the clock at build time.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            #region Table

            // The table setup and header row are the same as in the other two methods.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column1 = table.AddColumn(Unit.FromCentimeter(4));
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn(Unit.FromCentimeter(4));
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn(Unit.FromCentimeter(4));
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn(Unit.FromCentimeter(4));
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Adicionar cabeçalhos das colunas

            Row rowhead = table.AddRow();
            rowhead.Cells[0].AddParagraph(TxtTableTests());
            rowhead.Cells[1].AddParagraph("Status");
            rowhead.Cells[2].AddParagraph(TxtTableAprovacao());
            rowhead.Cells[3].AddParagraph("OBS");

            string identStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string falhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string desempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string dosagemStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string sensoresStatus = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string circArStatus = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string escSistStatus = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string escBomStatus = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string drenagemStatus = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string prepStatus = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string testBomStatus = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string valvArStatus = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();

            // Only three statuses reach the table, in the order valvArStatus, testBomStatus,
            // dosagemStatus, matching the first three entries of TestesEmitec.
            string[] valores = new string[]
                {
                    valvArStatus, testBomStatus, dosagemStatus
                };

            String escBombaString = Rel_TesteEscBom ? EscBomba ? "---" : "---" : "---";


            string circArAprov = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            // Dosing approval is "---" when Rel_TesteDosagem is false; when it is true,
            // DosagemAprov picks approved or rejected.
            string dosagemAprov = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string desempenhoAprov = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";

            // Only the third row, dosing, can show a pass or fail result; the first two always
            // show "---".
            string[] resultados = new string[]
                  {
            "---", "---", dosagemAprov
                  };


            // TestesEmitec may hold at most three names, since both arrays read with the same
            // index have three entries.
            for (int i = 0; i < TestesEmitec.Length; i++)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(TestesEmitec[i]);
                row.Cells[1].AddParagraph(valores[i]);
                row.Cells[2].AddParagraph(resultados[i]);
                row.Cells[3].AddParagraph("");
            }


            paragraph = section.AddParagraph("");

            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The same logo file and the same 250 by 100 point box are used as in the other
            // reports.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250); // Ajuste o tamanho conforme necessário
            image.Height = Unit.FromPoint(100);




            #endregion Table






            // The Emitec document is returned unrendered, like the others.
            return document;
        }
    }
 }
