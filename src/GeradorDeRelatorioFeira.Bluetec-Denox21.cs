/*
 * Builds printable test reports as MigraDoc documents in three variants, Bluetec, Denox21 Iveco
 * and Denox21 Volvo, which share one A4 layout: a large title, a block of customer and vehicle
 * fields, a block of test session fields, a four-column results table, a signature line and a
 * logo. Each method reads the class's Rel_ strings and booleans and the approval result flags at
 * the moment it is called, so these must be filled in before the call. Every label comes from the
 * Txt methods. The table rows come from a per-variant array of test names, walked in step with two
 * local arrays of status and approval text built inside the method, and the finished Document is
 * returned unrendered.
 */
using Newtonsoft.Json;
using System;
using System.Security.Policy;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing;
using MigraDoc.DocumentObjectModel.Shapes.Charts;
using MigraDoc.Rendering;
using MigraDoc.DocumentObjectModel.Visitors;
using PdfSharp.Pdf.IO;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Builds the Bluetec report. Its results table has one row per entry of TestesBluetec, and
        /// each row is paired by index with one of four status strings and one of four approval
        /// strings.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentBluetec()
        {

            // A new Document with a single A4 section holds the whole report. Every paragraph, the
            // table and the image are appended to this one section, so the order of the Add calls
            // below is the order in which they appear on the page.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            // This first paragraph is left empty and stays in the section as a blank line above
            // the title. The variable is then reused for each following paragraph.
            Paragraph paragraph = section.AddParagraph();
            // Setting the font on the Normal style changes it for all text in the document that
            // inherits from that style, so it does not have to be set paragraph by paragraph.
            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // Title paragraph: centered, 32 pt bold, with no extra space before or after it.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Heading at 16 pt bold with 1 cm above and below. The trailing line break adds a
            // further empty line before the customer fields.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each field paragraph joins a label from a Txt method directly to the stored value,
            // so any separator such as a colon or space has to come from the label text. A null
            // value concatenates as an empty string and leaves only the label.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Second heading, formatted like the first one but without the trailing line break.
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // The test session fields use the same label-plus-value pattern, and Rel_Serial,
            // Rel_Ordem, Rel_Bomba and Rel_Peca are printed exactly as stored.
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

            // The date is built from separate Day, Month and Year values with no zero padding, so
            // the fifth of March prints as 5/3/ followed by the year. The order is always
            // day/month/year, whatever the culture.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time comes from stored state. The end time on the next line is read from
            // the clock while the document is built, so it records when the report was generated.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Hours, minutes and seconds are not padded, so 9 h 5 min 7 s prints as 9:5:7. The
            // three line breaks leave space before the table.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Results table with 12 pt text and 0.25 pt borders (a double converts to a Unit in
            // points). A left indent of 0 starts the table at the left margin.
            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Four left-aligned 4 cm columns give a table 16 cm wide. The cell indexes 0 to 3 used
            // in each row below follow the order in which these columns are added.
            MigraDoc.DocumentObjectModel.Tables.Column Column = table.AddColumn("4cm");
            Column.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column1 = table.AddColumn("4cm");
            Column1.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column2 = table.AddColumn("4cm");
            Column2.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column3 = table.AddColumn("4cm");
            Column3.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            // Header row: test name, status, approval and an observations column.
            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Parâmetros de Status

            string Rel_TESTEIdentStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            // Each status line maps a Rel_Teste boolean to the performed or not performed label.
            // Only the four strings placed in ListaStatus reach the table, in the order EscBom,
            // Bomba, Injetor, Dosagem, and that order must match the order of names in
            // TestesBluetec.
            string Rel_TESTEFalhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDesempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDosStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTESensStatus = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEArStatus = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscSistStatus = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscBomStatus = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenagemStatus = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEPrepStatus = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEBombStatus = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEValvStatus = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEInjetorStatus = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();

            //Parâmetros de aprovação

            string[] ListaStatus =
            {
                Rel_TESTEEscBomStatus,
                Rel_TESTEBombStatus,
                Rel_TESTEInjetorStatus,
                Rel_TESTEDosStatus
            };

            string EscBombaAprov = (Rel_TesteEscBom == false) ? "---" : EscBomba == false ? "---" : "---";
            // The approval text has three outcomes: "---" when the test flag is false, otherwise
            // the approved or reproved label taken from the matching result flag. For example,
            // Rel_TesteDosagem true with DosagemAprov false gives the reproved label.
            string CircArAprovStatus = (Rel_TesteCircAr == false) ? "---" : CircArAprov ? TxtAprovado() : TxtReprovado();
            string DosagemAprovStatus = (Rel_TesteDosagem == false) ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            string DesempAprovStatus = (Rel_TesteDesemp == false) ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();

            // ListaAprovacao is indexed in step with ListaStatus and TestesBluetec. Only the
            // fourth row, the Dosagem entry, carries a computed approval, and the first three rows
            // always print "---".
            string[] ListaAprovacao =
            {
                "---",
                "---",
                "---",
                DosagemAprovStatus
            };

            // The loop bound is the length of TestesBluetec, not of the local arrays. If
            // TestesBluetec has more than four names, ListaStatus[i] throws
            // IndexOutOfRangeException, and if it has fewer, the trailing status entries are not
            // printed. The OBS cell gets an empty paragraph in every row.
            for (int i = 0; i < TestesBluetec.Length; i++)
            {
                MigraDoc.DocumentObjectModel.Tables.Row row3 = table.AddRow();
                row3.Cells[0].AddParagraph(TestesBluetec[i]);
                row3.Cells[1].AddParagraph(ListaStatus[i]);
                row3.Cells[2].AddParagraph(ListaAprovacao[i]);
                row3.Cells[3].AddParagraph("");

            }

            // An empty centered paragraph with three line breaks separates the signature block
            // from the table.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // A signature line drawn with underscores, centered, with the technician's name and
            // the signature label centered underneath it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician's name comes first and the signature label is appended after it, so
            // the label text must supply any spacing between the two.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
      
            // The logo is loaded from a fixed absolute path on the local disk, centered
            // horizontally and sized to 250 by 100 points, whatever the image's own aspect ratio.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
            return document;
        }

        /// <summary>
        /// Builds the Denox21 Iveco report with the same layout as the Bluetec report. Only the
        /// results table differs: it has seven rows driven by TestesDenox21Iveco, plus an extra
        /// VarPress status and approval.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocument21Iveco()
        {

            // Document setup, the header fields and the table layout repeat the Bluetec version
            // line for line, so a layout change must be made in all three methods to keep the
            // reports alike.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();
            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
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

            // The date and end time are formatted exactly as in the Bluetec report, unpadded and
            // taken from the clock at build time.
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

            // Same 16 cm, four-column, 0.25 pt bordered table and header row as the Bluetec
            // report.
            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            MigraDoc.DocumentObjectModel.Tables.Column Column = table.AddColumn("4cm");
            Column.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column1 = table.AddColumn("4cm");
            Column1.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column2 = table.AddColumn("4cm");
            Column2.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column3 = table.AddColumn("4cm");
            Column3.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Parâmetros comuns
            string Rel_TESTEIdentStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            // These are the same status strings as the Bluetec report, plus one for
            // Rel_TesteVarPress. ListaStatus takes seven of them in the order EscBom, Desemp,
            // VarPress, Injetor, Valv, Dos, Sens, and that order must match the order of names in
            // TestesDenox21Iveco.
            string Rel_TESTEFalhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDesempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDosStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTESensStatus = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEArStatus = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscSistStatus = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscBomStatus = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenagemStatus = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEPrepStatus = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEBombStatus = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEValvStatus = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEInjetorStatus = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEVarPressStatus = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();

            //Parametros de status

            string[] ListaStatus =
            {
                Rel_TESTEEscBomStatus,
                Rel_TESTEDesempStatus,
                Rel_TESTEVarPressStatus,
                Rel_TESTEInjetorStatus,
                Rel_TESTEValvStatus,
                Rel_TESTEDosStatus,
                Rel_TESTESensStatus
            };

            //Parâmetros de aprovação
            string EscBombaAprov = (Rel_TesteEscBom == false) ? "---" : EscBomba ? TxtAprovado() : TxtReprovado();
            // In this method, EscBombaAprov also uses the three-way rule. Each approval string is
            // "---" whenever its Rel_Teste flag is false, whatever the result flag says.
            string CircArAprovStatus = (Rel_TesteCircAr == false) ? "---" : CircArAprov ? TxtAprovado() : TxtReprovado();
            string DosagemAprovStatus = (Rel_TesteDosagem == false) ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            string DesempAprovStatus = (Rel_TesteDesemp == false) ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            // The VarPress approval reads the VarPress result flag. For example, Rel_TesteVarPress
            // true with VarPress true prints performed and approved in the third row.
            string VarPressAprovStatus = (Rel_TesteVarPress == false) ? "---" : VarPress ? TxtAprovado() : TxtReprovado();

            // Computed approvals appear only in rows two (Desemp), three (VarPress) and six
            // (Dosagem). The other four rows always print "---".
            string[] ListaAprovacao =
            {
                "---",
                DesempAprovStatus,
                VarPressAprovStatus,
                "---",
                "---",
                DosagemAprovStatus,
                "---"
            };

            // Both local arrays hold seven entries, so TestesDenox21Iveco can hold at most seven
            // names before the indexing throws. With fewer names, the trailing rows are not
            // printed.
            for (int i = 0; i < TestesDenox21Iveco.Length; i++)
            {
                MigraDoc.DocumentObjectModel.Tables.Row row3 = table.AddRow();
                row3.Cells[0].AddParagraph(TestesDenox21Iveco[i]);
                row3.Cells[1].AddParagraph(ListaStatus[i]);
                row3.Cells[2].AddParagraph(ListaAprovacao[i]);
                row3.Cells[3].AddParagraph("");

            }

            // The spacer, signature block and logo below match the Bluetec report.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The same fixed logo path and 250 by 100 point size are used here, so moving the logo
            // file requires a change in all three methods.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
            return document;
        }

        /// <summary>
        /// Builds the Denox21 Volvo report with the shared layout. Its results table has five rows
        /// driven by TestesDenox21Volvo and adds a Purga status.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocument21Volvo()
        {

            // The page setup, header paragraphs and table columns below repeat the other two
            // reports unchanged.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();
            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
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

            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is again the clock time at build time, not a stored value.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            MigraDoc.DocumentObjectModel.Tables.Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            MigraDoc.DocumentObjectModel.Tables.Column Column = table.AddColumn("4cm");
            Column.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column1 = table.AddColumn("4cm");
            Column1.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column2 = table.AddColumn("4cm");
            Column2.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Column Column3 = table.AddColumn("4cm");
            Column3.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Left;

            MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Parâmetros comuns
            string Rel_TESTEIdentStatus = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            // These are the same status strings as the other reports, plus one for Rel_TestePurga.
            // ListaStatus takes five of them in the order Ident, Falhas, Desemp, Dos, Purga, and
            // that order must line up with the names in TestesDenox21Volvo.
            string Rel_TESTEFalhasStatus = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDesempStatus = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDosStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenStatus = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTESensStatus = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEArStatus = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscSistStatus = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEEscBomStatus = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEDrenagemStatus = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEPrepStatus = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEBombStatus = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEValvStatus = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEInjetorStatus = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEVarPressStatus = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string Rel_TESTEPurgaStatus = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();

            //Parametros de status

            string[] ListaStatus =
            {
                Rel_TESTEIdentStatus,
                Rel_TESTEFalhasStatus,
                Rel_TESTEDesempStatus,
                Rel_TESTEDosStatus,
                Rel_TESTEPurgaStatus
            };

            //Parâmetros de aprovação
            string EscBombaAprov = (Rel_TesteEscBom == false) ? "---" : EscBomba ? TxtAprovado() : TxtReprovado();
            // The approval strings follow the same rule: "---" when the test flag is false,
            // otherwise approved or reproved according to the result flag.
            string CircArAprovStatus = (Rel_TesteCircAr == false) ? "---" : CircArAprov ? TxtAprovado() : TxtReprovado();
            string DosagemAprovStatus = (Rel_TesteDosagem == false) ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            string DesempAprovStatus = (Rel_TesteDesemp == false) ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            string VarPressAprovStatus = (Rel_TesteVarPress == false) ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();

            // Only rows three (Desemp) and four (Dosagem) carry a computed approval. For example,
            // Rel_TesteDesemp true with DesempenhoAprov false prints performed and reproved in row
            // three.
            string[] ListaAprovacao =
            {
                "---",
                "---",
                DesempAprovStatus,
                DosagemAprovStatus,
                "---"
            };

            // Both local arrays have five entries, which limits the number of names
            // TestesDenox21Volvo can hold before ListaStatus[i] throws.
            for (int i = 0; i < TestesDenox21Volvo.Length; i++)
            {
                MigraDoc.DocumentObjectModel.Tables.Row row3 = table.AddRow();
                row3.Cells[0].AddParagraph(TestesDenox21Volvo[i]);
                row3.Cells[1].AddParagraph(ListaStatus[i]);
                row3.Cells[2].AddParagraph(ListaAprovacao[i]);
                row3.Cells[3].AddParagraph("");
            }

            // The spacer paragraph, signature line and technician caption below match the other
            // two reports.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = MigraDoc.DocumentObjectModel.ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same logo path and fixed size as in the other reports. The returned document still
            // has to be rendered by the caller.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
            return document;
        }
    }
}
