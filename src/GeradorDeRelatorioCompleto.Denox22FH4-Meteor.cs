/*
 * Builds two MigraDoc report documents, one per pump variant, that differ only in their test list
 * and in the flags behind the last table row. Both methods read the shared Rel_* text and test
 * flags and the approval flags stored on this partial class. Each fills one A4 section in the same
 * order: title, vehicle and client data, technician and equipment data, date and times, a
 * four-column test table, a signature line and a logo. Each method returns the finished Document
 * without rendering or saving it.
 */
using MigraDoc.DocumentObjectModel;
using System;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioCompleto
    {
        /// <summary>
        /// Fills the report for the FH4 variant, with its last table row taken from
        /// Rel_TesteDosagemFH4 and DosagemAprovFH4.
        /// </summary>
        private Document CreateDocumentDenox22FH4()
        {


            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // This first AddParagraph leaves an empty paragraph at the top of the page; the
            // variable is reassigned before any text is added to it.
            Paragraph paragraph = section.AddParagraph();
            // Paragraphs and table cells inherit the Normal style unless they set their own font
            // name, so changing it here sets the font for the whole document.
            Style style = document.Styles["Normal"];
            // Set a Unicode font.
            style.Font.Name = "Arial Unicode MS";

            // The title is 32-pt bold, centered, with zero spacing above and below so that it sits
            // at the very top of the page.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section headings use 16-pt bold with 1 cm above and below; the same format is
            // repeated for the TxtTestesRealizados heading further down.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each data line is a label followed by its stored value, joined by plain
            // concatenation; a null Rel_ value concatenates as empty, so only the label prints.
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

            // The date is assembled from three separate DateTime.Now reads with no zero padding,
            // so day 5 of month 3 prints as "5/3/" followed by the year.
            paragraph = section.AddParagraph(TxtData()
                + System.DateTime.Now.Day.ToString() + "/"
                + System.DateTime.Now.Month.ToString() + "/"
                + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is the stored Rel_InicioTeste string, while the end time on the next
            // line is the clock at the moment this document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Hour, minute and second are not padded, so 09:05:07 prints as "9:5:7"; the three
            // line breaks that follow leave a gap before the table.
            paragraph = section.AddParagraph(TxtFimTeste()
                + System.DateTime.Now.Hour.ToString() + ":"
                + System.DateTime.Now.Minute.ToString() + ":"
                + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table has four left-aligned 4 cm columns, 16 cm wide in total, with 0.25-point
            // borders on every cell.
            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;
            MigraDoc.DocumentObjectModel.Tables.Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            // The header row takes two labels from helper methods and uses the literal labels
            // "Status" and "OBS".
            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each status is the TxtRealizado text when its Rel_Teste flag is true and the
            // TxtNaoRealizado text otherwise.
            string status1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string status2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string status3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string status4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string status5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string status6 = Rel_TesteDosagemFH4 ? TxtRealizado() : TxtNaoRealizado();
            string status7 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string status8 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string status9 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string status10 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string status11 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string status12 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string status13 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string status14 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string status15 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string status16 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string status17 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string status18 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string status19 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();
            // Position i here becomes row i of the table, so this order must match
            // TestesDenox22FH4: Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteVarPress,
            // Rel_TesteInjetor, Rel_TesteValv4x2, Rel_TesteDosagemFH4.
            string[] statusTestes = { status11, status3, status17, status16, status19, status6 };

            // Approval cell: "---" when the test flag is false; otherwise TxtReprovado when the
            // result flag is false and TxtAprovado when it is true. For example, Rel_TesteDesemp
            // true with DesempenhoAprov false gives TxtReprovado.
            string aprov1 = Rel_TesteEscBom != true ? "---" : EscBomba != true ? TxtReprovado() : TxtAprovado();
            string aprov2 = Rel_TesteCircAr != true ? "---" : CircArAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov3 = Rel_TesteDosagem != true ? "---" : DosagemAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov4 = Rel_TesteDesemp != true ? "---" : DesempenhoAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov5 = Rel_TesteVarPress != true ? "---" : VarPress != true ? TxtReprovado() : TxtAprovado();
            string aprov6 = Rel_TesteDosagemFH4 != true ? "---" : DosagemAprovFH4 != true ? TxtReprovado() : TxtAprovado();
            // Only positions 1, 2 and 5 carry a pass/fail result (performance, pressure variation,
            // FH4 dosage); the other three rows always show "---", whatever their flags.
            string[] aprovTestes = { "---", aprov4, aprov5, "---", "---", aprov6 };

            // The loop runs for the length of TestesDenox22FH4 but indexes two six-element arrays,
            // so that list must hold at most six entries or statusTestes[i] throws
            // IndexOutOfRangeException. The OBS cell is always left empty.
            for (int i = 0; i < TestesDenox22FH4.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox22FH4[i]);
                row.Cells[1].AddParagraph(statusTestes[i]);
                row.Cells[2].AddParagraph(aprovTestes[i]);
                row.Cells[3].AddParagraph("");
            }

            // An empty centered paragraph with three line breaks puts space between the table and
            // the signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician's name sits centered under the underscore line, followed by the
            // suffix from TxtTecnicoResponsavelAssin.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is referenced by a fixed absolute path, centered horizontally and sized to
            // 250 by 100 points.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            return document;
        }

        /// <summary>
        /// Builds the Meteor report with the same layout as the FH4 method. Its last table row
        /// takes its status from Rel_TesteDosagem and its result from DosagemAprov, not from the
        /// FH4 flags.
        /// </summary>
        private Document CreateDocumentDenox22Meteor()
        {
            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];
            // Sets the font for every paragraph and cell that does not override it, as in the FH4
            // method.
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

            // Same unpadded day/month/year format as the FH4 report.
            paragraph = section.AddParagraph(TxtData()
                + System.DateTime.Now.Day.ToString() + "/"
                + System.DateTime.Now.Month.ToString() + "/"
                + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the clock at build time, unpadded, as in the FH4 report.
            paragraph = section.AddParagraph(TxtFimTeste()
                + System.DateTime.Now.Hour.ToString() + ":"
                + System.DateTime.Now.Minute.ToString() + ":"
                + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;
            MigraDoc.DocumentObjectModel.Tables.Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // This method has one status variable fewer than the FH4 method, so from status6
            // onward the numbers are shifted: status10, status15, status16 and status18 here read
            // the flags that status11, status16, status17 and status19 read in the FH4 method.
            string status1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string status2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string status3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string status4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string status5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            // Unlike the FH4 method, status6 reads Rel_TesteDosagem, so the dosage row reports the
            // generic dosage test.
            string status6 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string status7 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string status8 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string status9 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string status10 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string status11 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string status12 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string status13 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string status14 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string status15 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string status16 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string status17 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string status18 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();
            // Row order must match TestesDenox22Meteor: Rel_TesteEscBom, Rel_TesteDesemp,
            // Rel_TesteVarPress, Rel_TesteInjetor, Rel_TesteValv4x2, Rel_TesteDosagem.
            string[] statusTestes = { status10, status3, status16, status15, status18, status6 };

            // Same rule as in the FH4 method: "---" if the test was not run, otherwise the
            // approved or rejected text from the matching result flag.
            string aprov1 = Rel_TesteEscBom != true ? "---" : EscBomba != true ? TxtReprovado() : TxtAprovado();
            string aprov2 = Rel_TesteCircAr != true ? "---" : CircArAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov3 = Rel_TesteDosagem != true ? "---" : DosagemAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov4 = Rel_TesteDesemp != true ? "---" : DesempenhoAprov != true ? TxtReprovado() : TxtAprovado();
            string aprov5 = Rel_TesteVarPress != true ? "---" : VarPress != true ? TxtReprovado() : TxtAprovado();
            string aprov6 = Rel_TesteDosagemFH4 != true ? "---" : DosagemAprovFH4 != true ? TxtReprovado() : TxtAprovado();
            // The last position uses aprov3, driven by Rel_TesteDosagem and DosagemAprov, where
            // the FH4 method uses aprov6.
            string[] aprovTestes = { "---", aprov4, aprov5, "---", "---", aprov3 };

            // As in the FH4 method, TestesDenox22Meteor must hold at most six entries, because
            // both value arrays have six.
            for (int i = 0; i < TestesDenox22Meteor.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox22Meteor[i]);
                row.Cells[1].AddParagraph(statusTestes[i]);
                row.Cells[2].AddParagraph(aprovTestes[i]);
                row.Cells[3].AddParagraph("");
            }

            // Spacer paragraph between the table and the signature, as in the FH4 method.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician name and signature suffix are printed centered below the line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same fixed-path logo, centered, at 250 by 100 points.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            return document;
        }
    }
}
