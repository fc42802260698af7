/*
 * Builds two variants of a pump test report as MigraDoc documents, each a single A4 section. Each
 * variant lays out a title, customer and vehicle data, test details, a four-column table of tests
 * with their performed status and approval result, a signature line and a logo. All values come
 * from state shared by the partial class: the Rel_* fields and approval flags, the test-name
 * arrays TestesDenox22 and TestesDenox22FH4, and the Txt* methods that supply label text. Those
 * fields must be filled before either method is called. Each method returns the Document without
 * rendering it.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using System;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Builds the plain Denox22 report. Its table has one row per entry of TestesDenox22, with
        /// status and approval cells filled from the parallel arrays rows and AprovColumn.
        /// </summary>
        private Document CreateDocumentDenox22()
        {
            Document document = new Document();
            // All content goes into this one section, and MigraDoc flows it onto more pages when
            // it overflows.
            Section section = document.AddSection();

            section.PageSetup.PageFormat = PageFormat.A4;

            // This adds an empty paragraph before the title. The variable is then reused for every
            // paragraph that follows.
            Paragraph paragraph = section.AddParagraph();
            // Changing the Normal style gives that font to every paragraph and table cell in this
            // document that does not set its own.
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

            // AddLineBreak acts on the paragraph just created, so the break falls inside the
            // heading after its text. Each later AddLineBreak likewise adds blank space to the end
            // of the line above it.
            paragraph.AddLineBreak();

            // Each info line is label text followed by a field value. In C#, concatenating a null
            // field yields the label alone.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // Second heading. It has the same 16 pt bold format and 1 cm spacing as the
            // vehicle-info heading.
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

            // Day, month and year each read DateTime.Now separately and are not zero-padded, so
            // day 5 of month 3 prints as "5/3/" followed by the year.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + '/'
                                             + System.DateTime.Now.Month.ToString() + '/'
                                             + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // The start time comes from a field set elsewhere, while the end time below is the
            // clock at the moment the document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // Hour, minute and second are unpadded too, so 9:05:07 prints as "9:5:7".
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ':'
                                                        + System.DateTime.Now.Minute.ToString() + ':'
                                                        + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();


            // These two breaks also go on the end-time paragraph and add space before the table.
            paragraph.AddLineBreak();

            paragraph.AddLineBreak();
#region Tabela
            // The table has four columns: test name, performed status, approval, and an
            // observations cell.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;

            // A bare double converts to a MigraDoc Unit in points, so borders are 0.25 pt.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // The four columns are 4 cm each, 16 cm wide in total.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Header row. "Status" and "OBS" are fixed literals, while the other two headers come
            // from Txt* methods.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each lN turns a test-performed flag into the performed or not-performed text. The
            // number in a name does not match its position in rows.
            String l1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            String l2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            String l3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            String l4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            String l5 = Rel_TesteDosagemFH4 ? TxtRealizado() : TxtNaoRealizado();
            String l6 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            String l7 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            String l8 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            String l9 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            String l10 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            String l12 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            String l13 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            String l15 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            String l16 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            String l17 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            String l18 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            String l19 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            String l21 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();

            // Position i here must describe TestesDenox22[i]. The array needs at least
            // TestesDenox22.Length entries, or the loop throws IndexOutOfRangeException. Entry 5
            // comes from Rel_TesteDosagem and entry 6 from Rel_TesteDosagemFH4.
            String[] rows = { l10, l3, l18, l17, l21, l4, l5 };
            // An approval cell is "---" when the test was not run, and otherwise shows approved or
            // failed from its result flag. For example, Rel_TesteDesemp true with DesempenhoAprov
            // false makes O3 the failed text.
            String O10 = Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---";
            String O8 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O4 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O3 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O18 = Rel_TesteVarPress ? (VarPress ? TxtAprovado() : TxtReprovado()) : "---";
            String O5 = Rel_TesteDosagemFH4 ? (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado()) : "---";
            // Aligned with rows and TestesDenox22. Slots holding a literal "---" never show a pass
            // or fail. Slot 6 takes both status and approval from the FH4 dosing flags.
            String[] AprovColumn = { "---", O3, O18, "---", "---", O4, O5 };
            // The loop count comes from TestesDenox22, while rows and AprovColumn hold seven
            // entries each. A longer name array throws on index 7, and a shorter one leaves the
            // trailing entries out.
            for (int l = 0; l < TestesDenox22.Length; l++)
            {
                Row line = table.AddRow();
                line.Cells[0].AddParagraph(TestesDenox22[l]);
                line.Cells[1].AddParagraph(rows[l]);
                line.Cells[2].AddParagraph(AprovColumn[l]);
                // The observations cell is always added empty.
                line.Cells[3].AddParagraph("");
            }
#endregion
            // An empty centered paragraph with three breaks puts space between the table and the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscore run is the line the technician signs above.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician's name comes first, followed by the text from
            // TxtTecnicoResponsavelAssin, centered under the line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo comes from a fixed absolute path. AddImage only records the path here, and
            // the file is read when the document is rendered.
            Image image2 = section.AddImage("C:/Hybrid/Data/logo.png");
            image2.Left = ShapePosition.Center;
            // Setting both width and height fixes the logo box at 250 by 100 points.
            image2.Width = Unit.FromPoint(250);
            image2.Height = Unit.FromPoint(100);

            // The document is returned unrendered, so the caller must turn it into a PDF.
            return document;
        }
        /// <summary>
        /// Builds the FH4 report. The layout matches CreateDocumentDenox22 except for the table,
        /// whose rows come from TestesDenox22FH4 and whose last row shows the FH4 dosing status and
        /// approval.
        /// </summary>
        private Document CreateDocumentDenox22FH4()
        {
            Document document = new Document();
            Section section = document.AddSection();

            section.PageSetup.PageFormat = PageFormat.A4;

            // As in the plain report, an empty paragraph comes first and the variable is then
            // reused.
            Paragraph paragraph = section.AddParagraph();
            // The Normal-style font applies only to this new document.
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

            // This break goes inside the heading paragraph, the same as in the plain report.
            paragraph.AddLineBreak();

            // Customer, plate and reported-fault lines: label plus field value, where a null field
            // leaves only the label.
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

            // This block of details matches the plain report line for line.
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

            // The date is unpadded and built from three separate DateTime.Now reads, the same as
            // in the plain report.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + '/'
                                             + System.DateTime.Now.Month.ToString() + '/'
                                             + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // The end time is the build-time clock, unpadded.
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ':'
                                                        + System.DateTime.Now.Minute.ToString() + ':'
                                                        + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();


            paragraph.AddLineBreak();

            paragraph.AddLineBreak();
            #region Tabela
            // Same four 4 cm columns with 0.25 pt borders as the plain report.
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

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // Header row, identical to the plain report's.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // The lN numbering differs from the plain report: here l5 and l7 read
            // Rel_TesteDosagem, and l6 reads Rel_TesteDosagemFH4.
            String l1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            String l2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            String l3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            String l4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            String l5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            String l6 = Rel_TesteDosagemFH4 ? TxtRealizado() : TxtNaoRealizado();
            String l7 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            String l8 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            String l9 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            String l10 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            String l11 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            String l12 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            String l13 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            String l15 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            String l16 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            String l17 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            String l18 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            String l19 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado(); 
            String l21 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();


            // Six entries, aligned with TestesDenox22FH4. Index 5 holds l6, so the last row's
            // status follows Rel_TesteDosagemFH4, and a name array longer than six throws
            // IndexOutOfRangeException.
            String[] rows = { l11, l3, l18, l17, l21, l6 };
            // Each approval value is "---" when its test flag is false, and otherwise shows
            // approved or failed from the matching result flag.
            String O11 = Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---";
            String O9 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O5 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O3 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            String O18 = Rel_TesteVarPress ? (VarPress ? TxtAprovado() : TxtReprovado()) : "---";
            String O6 = Rel_TesteDosagemFH4 ? (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado()) : "---";
            // Aligned with rows. Slots 0, 3 and 4 are always "---", and slot 5 takes O6 from
            // DosagemAprovFH4.
            String[] AprovColumn = { "---", O3, O18, "---", "---", O6 };
            // One table row per FH4 test name, with the observations cell left empty.
            for (int l = 0; l < TestesDenox22FH4.Length; l++)
            {
                Row line = table.AddRow();
                line.Cells[0].AddParagraph(TestesDenox22FH4[l]);
                line.Cells[1].AddParagraph(rows[l]);
                line.Cells[2].AddParagraph(AprovColumn[l]);
                line.Cells[3].AddParagraph("");
            }
            #endregion
            // Spacer paragraph between the table and the signature block.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Signature line, the same as in the plain report.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // Technician name followed by the signature caption.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same fixed logo path and 250 by 100 point size. The file is read at render time.
            Image image2 = section.AddImage("C:/Hybrid/Data/logo.png");
            image2.Left = ShapePosition.Center;
            image2.Width = Unit.FromPoint(250);
            image2.Height = Unit.FromPoint(100);

            // Returned unrendered, the same as CreateDocumentDenox22.
            return document;
        }

    }
}
