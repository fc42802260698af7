/*
 * Builds two in-memory MigraDoc report documents for two product variants. Both use the same A4
 * layout: a title, a client and vehicle block, a test-details block, a four-column results table,
 * a signature line and a logo. Each method reads the report fields (Rel_*), the approval flags and
 * the Txt* label methods of this partial class, so those must be set before either method is
 * called. The methods differ only in which flags fill the table and which label array
 * (TestesTenneco or TestesDenox51) names its rows. Neither method renders or saves the document;
 * it is returned to the caller.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp.Drawing;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using System.Drawing;

namespace PumpConection
{
    partial class GeradorDeRelatorio
    {
        /// <summary>
        /// Returns a new Document each call, so repeated calls do not share or accumulate content.
        /// The dates and times in the header come from the clock at the moment of the call, not
        /// from when the test ran.
        /// </summary>
        private Document CreateDocumentTenneco()
        {
            Document document = new Document();

            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            // Adds an empty first paragraph ahead of the title. The variable is then reused for
            // every later paragraph, so each formatting block applies only to the paragraph just
            // added.
            Paragraph paragraph = section.AddParagraph();

            Style style = document.Styles["Normal"];
            // Changing the Normal style sets the default font for every paragraph and table cell
            // in this document that does not set its own font name.
            style.Font.Name = "Arial Unicode MS";

            // The title is 32 pt bold and centred with zero spacing above and below. Later
            // headings use 16 pt with 1 cm on each side.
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

            // This break is appended inside the bold heading paragraph, adding a blank line under
            // it on top of its 1 cm SpaceAfter.
            paragraph.AddLineBreak();

            // Each data line is the localized label followed directly by the field value. Nothing
            // is inserted between them, so any separator must be part of the label text.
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

            // The date is built from separate components with no zero padding, so single-digit
            // days and months print as one digit.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time comes from Rel_InicioTeste, while the end time on the next paragraph
            // is taken from the clock when the report is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The time has no zero padding either: 9 hours, 5 minutes and 7 seconds prints as
            // 9:5:7.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Three more breaks are appended to the end-time paragraph to leave vertical space
            // before the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table has a 12 pt font and 0.25 pt borders on all cells. LeftIndent 0 keeps its
            // left edge on the section margin.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // The four 4 cm columns give a table 16 cm wide. The columns must be added before
            // AddRow, because each row gets one cell per existing column.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column1 = table.AddColumn("4cm");
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            // The header row. Cells[0] to Cells[3] line up with the test, status, approval and
            // notes columns added above.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each status string is TxtRealizado when its Rel_* flag is true and TxtNaoRealizado
            // otherwise. Only the strings placed in telaRealizado below reach the table.
            string telaIdent = (Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado());
            string telaLocFalhas = (Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado());
            string telaTesteUV1 = (Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem12V = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem24V = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem24V_2 = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesSensores = (Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado());
            string telaCirculacaoAr = (Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado());
            string telaTesteEscSis = (Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesUV2 = (Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesQualidadeUV = (Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado());
            string telaPrepararLimpar = (Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado());
            string telaCirculacaoUV = (Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado());
            string telaValvAr = (Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado());
            string telaInjetor = (Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado());
            string telaVarPressao = (Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado());
            string telaPurga = (Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado());
            string telaValvulaAr = (Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesEspecificos1 = (Rel_TesteDosagem12V ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesEspecificos2 = (Rel_TesteDosagem24V ? TxtRealizado() : TxtNaoRealizado());

            // Row order of the status column: row 0 is Rel_TesteEscBom, row 1 Rel_TesteDesemp, row
            // 2 Rel_TesteInjetor, row 3 Rel_TesteDosagem12V and row 4 Rel_TesteDosagem24V. These
            // positions must match the order of the names in TestesTenneco.
            string[] telaRealizado = { telaTestesUV2, telaTesteUV1, telaInjetor, telaTestesEspecificos1, telaTestesEspecificos2 };

            // Nested choice: if the test did not run, the cell is "---" whatever the approval flag
            // says. If it ran, the flag picks approved or rejected. For example,
            // Rel_TesteDosagem12V true with Dosagem12VAprov false gives TxtReprovado.
            string telaAprovTestesUV2 = (Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEscAr = (Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEspeci1 = (Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEspeci2 = (Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovVarPress = (Rel_TesteVarPress ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovDosag = (Rel_TesteDosagemFH4 ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovDosagTest1 = (Rel_TesteDosagem12V ? (Dosagem12VAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovDosagTest2 = (Rel_TesteDosagem24V ? (Dosagem24VAprov ? TxtAprovado() : TxtReprovado()) : "---");
            // Rows 0 and 2 always show "---" in the approval column. Row 1 follows the performance
            // result, and rows 3 and 4 follow the 12 V and 24 V dosing results.
            string[] telaAprovado = { "---", telaAprovEspeci2, "---", telaAprovDosagTest1, telaAprovDosagTest2 };

            // One row is added per name in TestesTenneco. Each index also reads telaRealizado and
            // telaAprovado, which have five entries, so the name array may hold at most five
            // entries.
            for (int i = 0; i < TestesTenneco.Length; i++)
            {
                Row rowI = table.AddRow();
                rowI.Cells[0].AddParagraph(TestesTenneco[i]);
                rowI.Cells[1].AddParagraph(telaRealizado[i]);
                rowI.Cells[2].AddParagraph(telaAprovado[i]);
                // The notes cell gets an empty paragraph, so the OBS column prints blank on every
                // data row.
                rowI.Cells[3].AddParagraph("");
            }

            // An empty centred paragraph with three line breaks puts space between the table and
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
            // The technician's name is printed first, followed by the TxtTecnicoResponsavelAssin
            // text, centred under the underscore line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is read from a fixed absolute path on the local drive. It is centred
            // horizontally and sized to 250 by 100 points.
            var image1 = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image1.Left = ShapePosition.Center;
            image1.Width = Unit.FromPoint(250);
            image1.Height = Unit.FromPoint(100);

            return document;
        }

        /// <summary>
        /// Builds the same layout as CreateDocumentTenneco. Only the table's status and approval
        /// sources and its row labels differ.
        /// </summary>
        private Document CreateDocumentDenox51()
        {
            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();

            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // The title and heading formatting repeats the other report exactly, so a layout
            // change must be made in both methods to keep them matching.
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

            // The date is built the same way as in the other report: components are joined with
            // slashes and not zero-padded.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is read from the clock at build time, with unpadded hours, minutes and
            // seconds.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table settings match the other report: a 12 pt font, 0.25 pt borders and four 4
            // cm columns making 16 cm in total.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column1 = table.AddColumn("4cm");
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // The status strings are built the same way as in the other report. This variant adds
            // a circuit-check status from Rel_CheckCircuito.
            string telaIdent = (Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado());
            string telaLocFalhas = (Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado());
            string telaTesteUV1 = (Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem12V = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem24V = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaDosagem24V_2 = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesSensores = (Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado());
            string telaCirculacaoAr = (Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado());
            string telaTesteEscSis = (Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesUV2 = (Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado());
            string telaTestesQualidadeUV = (Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado());
            string telaPrepararLimpar = (Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado());
            string telaCirculacaoUV = (Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado());
            string telaValvAr = (Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado());
            string telaInjetor = (Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado());
            string telaVarPressao = (Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado());
            string telaPurga = (Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado());
            string telaCheckCircuito = (Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado());

            // Row order of the status column: row 0 is Rel_TesteEscBom, row 1 Rel_TesteDesemp, row
            // 2 Rel_TesteInjetor, row 3 Rel_TesteDosagem and row 4 Rel_TesteSensores. These
            // positions must match the order of the names in TestesDenox51.
            string[] telaRealizado = { telaTestesUV2, telaTesteUV1, telaInjetor, telaDosagem12V, telaTestesSensores };

            string telaAprovTestesUV2 = (Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEscAr = (Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEspeci1 = (Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovEspeci2 = (Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---");
            // The pressure-variation result here is taken from the VarPress flag, and only when
            // Rel_TesteVarPress is true; otherwise the cell is "---".
            string telaAprovVarPress = (Rel_TesteVarPress ? (VarPress ? TxtAprovado() : TxtReprovado()) : "---");
            string telaAprovCheck1 = (Rel_CheckCircuito ? (CheckCircAprov ? TxtAprovado() : TxtReprovado()) : "---");
            // Rows 0, 2 and 4 always show "---" in the approval column. Row 1 follows the
            // performance result and row 3 the general dosing result from DosagemAprov.
            string[] telaAprovado = { "---", telaAprovEspeci2, "---", telaAprovEspeci1, "---" };

            // One row is added per name in TestesDenox51. Both result arrays have five entries, so
            // the name array may hold at most five entries.
            for (int i = 0; i < TestesDenox51.Length; i++)
            {
                Row rowI = table.AddRow();
                rowI.Cells[0].AddParagraph(TestesDenox51[i]);
                rowI.Cells[1].AddParagraph(telaRealizado[i]);
                rowI.Cells[2].AddParagraph(telaAprovado[i]);
                // The OBS cell gets an empty paragraph, as in the other report.
                rowI.Cells[3].AddParagraph("");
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
            // The signature block matches the other report: the technician's name followed by the
            // TxtTecnicoResponsavelAssin text, centred.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The same fixed logo path and the same 250 by 100 point size are used as in the other
            // report.
            var image1 = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image1.Left = ShapePosition.Center;
            image1.Width = Unit.FromPoint(250);
            image1.Height = Unit.FromPoint(100);

            return document;
        }
    }
}
