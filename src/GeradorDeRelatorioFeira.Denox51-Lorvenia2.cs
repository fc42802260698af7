/*
 * Builds test-report documents with MigraDoc for two pump families, Denox51 and Lorvenia2. Each
 * method fills one A4 section with a title, then customer and vehicle lines, then test details,
 * then a table of tests, a signature line and a logo. All values come from the class's shared
 * report fields: the Rel_* text and test flags, the approval flags, the Txt* label methods and the
 * per-family test-name arrays. Those fields must be set before either method is called. The date
 * and the end-of-test time are read from the clock during the call. Each method returns the
 * Document without rendering it.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using System;
using Unit = MigraDoc.DocumentObjectModel.Unit;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Builds the Denox51 report with a four-column table of 4 cm each, 16 cm in all. The table
        /// rows come from TestesDenox51, valores_de_testes2 and aprovacao, which are read by the
        /// same index.
        /// </summary>
        private Document CreateDocumentDenox51()
        {
            Document document = new Document();

            // The whole report goes into this single section, so every paragraph, the table, the
            // signature and the logo flow onto A4 pages one after another.
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // This first paragraph stays empty, so the page starts with a blank line above the
            // title. The variable is reassigned to each new paragraph below.
            Paragraph paragraph = section.AddParagraph();
            // Changing the Normal style's font sets the font for every paragraph and table cell
            // that does not name its own font.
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

            // This line break sits inside the heading paragraph, so it adds a blank line on top of
            // the 1 cm SpaceAfter.
            paragraph.AddLineBreak();

            // The label and the value are joined with no separator, so any colon or space must
            // already be in the label text.
            paragraph = section.AddParagraph((TxtNomeCliente()) + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtPlacaVeiculo()) + Rel_Placa);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtObservacoes()) + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // This second heading opens the test-details block. It has no trailing line break,
            // only its 1 cm spacing.
            paragraph = section.AddParagraph((TxtTestesRealizados()));
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            paragraph = section.AddParagraph((TxtTecnicoResponsavel()) + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtSerialEquipamento()) + Rel_Serial);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtOrdemServico()) + Rel_Ordem);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtBombaTestada()) + Rel_Bomba);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtNumPeca()) + Rel_Peca);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // Day, month and year are printed without zero padding, so the 5th of March comes out
            // as "5/3/" followed by the year. Each part reads DateTime.Now separately.
            paragraph = section.AddParagraph((TxtData()) + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtInicioTeste()) + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // The end time is the moment this method runs, not a stored value. For example,
            // 9:05:07 prints as "9:5:7" because the parts are not zero-padded.
            paragraph = section.AddParagraph((TxtFimTeste()) + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The border width is 0.25 points. LeftIndent 0 lines the table up with the left
            // margin of the text.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4= table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // The header row sets the cell order that every data row below must follow: test name,
            // status, approval, OBS.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Index meanings in this array belong to this method only: 13 is the air valve and 14
            // the injector. The Lorvenia2 array has no air valve entry, so there the same indices
            // shift down by one. Entries 3, 4 and 5 all follow the same dosing flag.
            string[] valores_de_testes = new string[18];

            // Each entry is TxtRealizado() when its flag is true and TxtNaoRealizado() otherwise,
            // so the Status column only says whether a test ran, not whether it passed.
            valores_de_testes[0] = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[1] = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[2] = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[3] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[4] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[5] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[6] = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[7] = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[8] = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[9] = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[10] = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[11] = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[12] = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[13] = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[14] = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[15] = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[16] = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[17] = Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // The table shows five of the eighteen entries, in this order: priming (9),
            // performance (2), injector (14), dosing (3) and sensors (6). TestesDenox51 may hold
            // at most five names, because the loop below reads this array by the same index.
            string[] valores_de_testes2 = {
                valores_de_testes[9], valores_de_testes[2],
                valores_de_testes[14], valores_de_testes[3],
                valores_de_testes[6]};

            // These nested ternaries give "---" when the test did not run, and otherwise approved
            // or failed from the matching result flag. For example, Rel_TesteDesemp true with
            // DesempenhoAprov false gives TxtReprovado().
            string Esc_Bomba = Rel_TesteEscBom ? EscBomba ? TxtAprovado() : TxtReprovado() : "---";
            string CircAr = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            string Dosagem = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string Desempenho = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";
            string VarPressao = Rel_TesteVarPress ? VarPress ? TxtAprovado() : TxtReprovado() : "---";
            string CheckCir = Rel_CheckCircuito ? CheckCircAprov ? TxtAprovado() : TxtReprovado() : "---";

            // Approval lines up with valores_de_testes2. Index 1 is the performance row and index
            // 3 the dosing row. Every other row shows "---".
            string[] aprovacao = {"---", Desempenho,"---", Dosagem, "---" };

            // The loop runs over TestesDenox51, so that array sets the number of rows. Both
            // parallel arrays need an entry at every index it reaches.
            for (int i = 0; i < TestesDenox51.Length; i++)
            {
                Row row_iterator = table.AddRow();
                row_iterator.Cells[0].AddParagraph(TestesDenox51[i]);
                row_iterator.Cells[1].AddParagraph(valores_de_testes2[i]);
                row_iterator.Cells[2].AddParagraph(aprovacao[i]);
                // The OBS cell always gets an empty paragraph, so that column prints blank on
                // every data row.
                row_iterator.Cells[3].AddParagraph("");
            }

            // This empty centred paragraph with three line breaks leaves space between the table
            // and the signature line.
            Paragraph paragraph5 = section.AddParagraph("");
            paragraph5.Format.Alignment = ParagraphAlignment.Center;
            paragraph5.Format.Font.Size = 12;
            paragraph5.AddLineBreak();
            paragraph5.AddLineBreak();
            paragraph5.AddLineBreak();

            Paragraph paragraph6 = section.AddParagraph("__________________________________ ");
            paragraph6.Format.Alignment = ParagraphAlignment.Center;
            paragraph6.Format.Font.Size = 12;

            // The technician's name comes first and the signature label follows it, both centred
            // under the line above.
            Paragraph paragraph7 = section.AddParagraph(Rel_Nome_Tecnico + (TxtTecnicoResponsavelAssin()));
            paragraph7.Format.Alignment = ParagraphAlignment.Center;
            paragraph7.Format.Font.Size = 12;
            paragraph7.AddLineBreak();
            paragraph7.AddLineBreak();

            // The logo is loaded from a fixed absolute path, the same one used by
            // CreateDocumentLorvenia2. Width and height are both set, so the image fills a 250 by
            // 100 point box.
            Image image1 = section.AddImage("C:/Hybrid/Data/logo.png");
            image1.Left = ShapePosition.Center;
            image1.Width = Unit.FromPoint(250);
            image1.Height = Unit.FromPoint(100);

            // The document is returned unrendered, so the caller chooses how to render or save it.
            return document;
        }

        /// <summary>
        /// Builds the report for the Lorvenia2 family. It has the same layout as Denox51, plus a
        /// fifth column that shows whether each test ran with the control unit connected. The
        /// columns add up to 4 + 4 + 3 + 3 + 3 = 17 cm.
        /// </summary>
        private Document CreateDocumentLorvenia2()
        {
            // From here down to the test-details block, the layout is the same as
            // CreateDocumentDenox51: same paragraphs, sizes, spacing and date and time formats.
            Document document = new Document();

            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            Paragraph paragraph = section.AddParagraph();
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

            paragraph = section.AddParagraph((TxtNomeCliente()) + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtPlacaVeiculo()) + Rel_Placa);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtObservacoes()) + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtTestesRealizados()));
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            paragraph = section.AddParagraph((TxtTecnicoResponsavel()) + Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtSerialEquipamento()) + Rel_Serial);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtOrdemServico()) + Rel_Ordem);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtBombaTestada()) + Rel_Bomba);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtNumPeca()) + Rel_Peca);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // The date is built the same way as in Denox51: unpadded day/month/year, with each
            // part read from the clock separately.
            paragraph = section.AddParagraph((TxtData()) + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph((TxtInicioTeste()) + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // As in Denox51, the end time is taken when the report is built, so building it later
            // than the test moves the printed time.
            paragraph = section.AddParagraph((TxtFimTeste()) + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            // The last three columns are 3 cm wide instead of 4 cm, which makes room for the fifth
            // column.
            Column column3 = table.AddColumn("3cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4= table.AddColumn("3cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            Column column5= table.AddColumn("3cm");
            column5.Format.Alignment = ParagraphAlignment.Left;

            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            // The header for the control-unit column. Its cells are filled from aprovacao2.
            row.Cells[4].AddParagraph("Com Central ?");

            // This array has seventeen entries. Indices 13 to 16 hold the injector, pressure
            // variation, purge and circuit-check flags.
            string[] valores_de_testes = new string[17];

            valores_de_testes[0] = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[1] = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[2] = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[3] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[4] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[5] = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[6] = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[7] = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[8] = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[9] = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[10] = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[11] = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[12] = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[13] = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[14] = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[15] = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            valores_de_testes[16] = Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // Row order: identification, faults, pump priming, injector, performance, dosing,
            // sensors, circuit check. TestesLorvenia2, this array, aprovacao and aprovacao2 are all
            // read by the same index. TestesLorvenia2 may hold at most eight names.
            string[] valores_de_testes2 = {
                valores_de_testes[0], valores_de_testes[1],
                valores_de_testes[9], valores_de_testes[13],
                valores_de_testes[2], valores_de_testes[3],
                valores_de_testes[6], valores_de_testes[16]};

            // The same six approval strings as in Denox51, each "---" when its test did not run.
            // Only Desempenho and Dosagem are placed in the table.
            string Esc_Bomba =      Rel_TesteEscBom ?           EscBomba ?              TxtAprovado() : TxtReprovado() : "---";
            string CircAr =         Rel_TesteCircAr ?           CircArAprov ?           TxtAprovado() : TxtReprovado() : "---";
            string Dosagem =        Rel_TesteDosagem ?          DosagemAprov ?          TxtAprovado() : TxtReprovado() : "---";
            string Desempenho =     Rel_TesteDesemp ?           DesempenhoAprov ?       TxtAprovado() : TxtReprovado() : "---";
            string VarPressao =     Rel_TesteVarPress ?         VarPress ?              TxtAprovado() : TxtReprovado() : "---";
            string CheckCir =       Rel_CheckCircuito ?         CheckCircAprov ?        TxtAprovado() : TxtReprovado() : "---";

            // Index 4 is the performance row (from valores_de_testes[2]) and index 5 the dosing
            // row (from valores_de_testes[3]). These are the only rows with an approval verdict.
            string[] aprovacao = {"---", "---", "---", "---", Desempenho, Dosagem, "---", "---"};

            // A row whose test did not run shows "--" here, two dashes, unlike the "---" used in
            // the approval column. Priming, performance and dosing choose between "Com Central"
            // and "Sem Central" using their *CSCentral flags. For example, Rel_TesteEscBom true
            // with EscorvaLorvenia2CSCentral false gives "Sem Central". The injector row always
            // shows "Com ou Sem" once it has run, and the other rows show "Com Central".
            string[] aprovacao2 =
            {
                Rel_TesteIdent ?                            "Com Central" : "--",
                Rel_TesteFalhas ?                           "Com Central" : "--",
                Rel_TesteEscBom ?       EscorvaLorvenia2CSCentral ?       "Com Central": "Sem Central": "--",
                Rel_TesteInjetor ?                          "Com ou Sem" : "--",
                Rel_TesteDesemp ?       DesempenhoLorvenia2CSCentral ?    "Com Central" : "Sem Central" : "--",   
                Rel_TesteDosagem ?      DosagemLorvenia2CSCentral ?       "Com Central" : "Sem Central" : "--",
                Rel_TesteSensores ?                         "Com Central" : "--",
                Rel_CheckCircuito ?                         "Com Central" : "--",
            };

            // Each row fills all five cells, so every parallel array must have an entry for each
            // TestesLorvenia2 name.
            for (int i = 0; i < TestesLorvenia2.Length; i++)
            {
                Row row_iterator = table.AddRow();
                row_iterator.Cells[0].AddParagraph(TestesLorvenia2[i]);
                row_iterator.Cells[1].AddParagraph(valores_de_testes2[i]);
                row_iterator.Cells[2].AddParagraph(aprovacao[i]);
                row_iterator.Cells[3].AddParagraph("");
                // The fifth cell takes the control-unit status from aprovacao2. Its index lines up
                // with the test name in cell 0.
                row_iterator.Cells[4].AddParagraph(aprovacao2[i]);
            }

            // Spacing, signature line and name work the same way as in the Denox51 report.
            Paragraph paragraph5 = section.AddParagraph("");
            paragraph5.Format.Alignment = ParagraphAlignment.Center;
            paragraph5.Format.Font.Size = 12;
            paragraph5.AddLineBreak();
            paragraph5.AddLineBreak();
            paragraph5.AddLineBreak();

            Paragraph paragraph6 = section.AddParagraph("__________________________________ ");
            paragraph6.Format.Alignment = ParagraphAlignment.Center;
            paragraph6.Format.Font.Size = 12;

            Paragraph paragraph7 = section.AddParagraph(Rel_Nome_Tecnico + (TxtTecnicoResponsavelAssin()));
            paragraph7.Format.Alignment = ParagraphAlignment.Center;
            paragraph7.Format.Font.Size = 12;
            paragraph7.AddLineBreak();
            paragraph7.AddLineBreak();

            // The same fixed logo path and the same 250 by 100 point box as in Denox51.
            Image image1 = section.AddImage("C:/Hybrid/Data/logo.png");
            image1.Left = ShapePosition.Center;
            image1.Width = Unit.FromPoint(250);
            image1.Height = Unit.FromPoint(100);

            // Like the Denox51 method, this one returns the document unrendered for the caller to
            // render or save.
            return document;
        }

    }
}
