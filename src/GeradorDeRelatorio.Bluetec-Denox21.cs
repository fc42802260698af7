/*
 * Builds an A4 report with MigraDoc for one of three equipment variants, and every method produces
 * the same layout. The layout is a bold title, a customer and vehicle block, a test-session block,
 * a four-column test table, and a centered signature area with a logo. The content comes from
 * members of the partial class declared elsewhere: the Rel_ values and approval flags, the Txt
 * methods that supply label text, and one array of test names per variant. Each call creates a new
 * Document, adds its elements in reading order, and returns it without rendering it. The variants
 * differ only in which name array drives the table and which status and approval strings go into
 * each row.
 */
using System;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Pdf;

namespace PumpConection
{
    internal partial class GeradorDeRelatorio
    {
        /// <summary>
        /// Returns a new report whose table rows are driven by TestesBluetec. The end time is read
        /// from the clock during each call, so two calls can give documents that differ in that
        /// line.
        /// </summary>
        Document CreateDocumentBluetec()
        {
            // Create a new MigraDoc document
            Document document = new Document();

            // Everything below goes into this one section, so the whole report shares a single A4
            // page setup even if it runs onto more pages.
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // This paragraph is never filled, because the variable is reassigned before any text
            // is added. An empty paragraph therefore stays at the top of the page, ahead of the
            // title.
            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Arial Unicode MS";

            // The title is centered, 32 point and bold, with its spacing set to zero so that any
            // gap above it comes only from the empty leading paragraph.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // This heading is 16 point bold with 1 cm above and below. MigraDoc parses the strings
            // as units, so "1cm" is one centimetre at any font size, and the line break adds one
            // more blank line inside the paragraph.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each data line is a Txt label followed directly by the stored value, and no
            // separator is added here. Any colon or space must come from the label text itself,
            // and the trailing line break leaves a blank line under each entry.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // This heading opens the test-session block. It is formatted like the vehicle heading,
            // except that it has no trailing line break.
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
           
            // The date is built from DateTime.Now as day/month/year with no zero padding, so day 9
            // of month 2 prints as 9/2/ followed by the four-digit year.
            paragraph=section.AddParagraph(TxtData()+DateTime.Now.Day+"/"+DateTime.Now.Month+"/"+DateTime.Now.Year);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is appended exactly as Rel_InicioTeste holds it. The end time on the
            // next entry is instead taken from the clock when the report is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is hour:minute:second with no padding, so 14:03:09 prints as 14:3:9. It
            // reflects when this method runs, not when the test stopped, and the three line breaks
            // open space before the table.
            paragraph=section.AddParagraph(TxtFimTeste()+DateTime.Now.Hour+":"+DateTime.Now.Minute+":"+DateTime.Now.Second);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // Create a table //////////////////////////////////////////////////////////////////
            Table table = section.AddTable();
            // The table font size applies to every cell paragraph. The border width is a plain
            // double, which MigraDoc reads as points, so each cell gets quarter-point rules.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            // A zero left indent starts the table flush with the section's left margin.
            table.Rows.LeftIndent = 0;

            // Four left-aligned columns of 4 cm each make the table 16 cm wide. Adding a column or
            // widening one raises that total, and the table must still fit between the page
            // margins.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            // The header row fixes what each column means for the data rows: name, status,
            // approval and observation. Two captions come from Txt methods and two are fixed
            // strings.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each status is TxtRealizado() when its Rel_ flag is set and TxtNaoRealizado()
            // otherwise. Only the strings placed into Teste_23 reach the document.
            string Teste_1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string Teste_2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Teste_3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_6 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Teste_7 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_8 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Teste_9 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Teste_10 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_11 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Teste_12 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Teste_13 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_14 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            // Teste_23 maps status to table rows by position, so its order must follow the order
            // of names in TestesBluetec. It must hold at least as many entries as that array, or
            // the loop throws IndexOutOfRangeException. The rows here take Rel_TesteEscBom,
            // Rel_TesteBomba, Rel_TesteInjetor and Rel_TesteDosagem, in that order.
            string[] Teste_23 = { Teste_9, Teste_12, Teste_14, Teste_5 };

            string Teste_obs_1 = Rel_TesteEscBom ? (EscBomba ? "---" : "---") : "---";
            // Approval is a two-level choice: "---" when the test flag is unset, otherwise
            // TxtAprovado() or TxtReprovado() depending on the matching approval flag. For
            // example, Rel_TesteDosagem true with DosagemAprov false gives TxtReprovado().
            string Teste_obs_2 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_3 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_4 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // This array holds the approval column, indexed like Teste_23. Only the fourth row,
            // whose status comes from Rel_TesteDosagem, shows a computed result; the other three
            // always print "---".
            string[] Teste_obs_24 = { "---", "---", "---", Teste_obs_3 };


            // The length of the name array sets the number of data rows. Each pass adds a name,
            // its status and its approval, and leaves the fourth cell holding an empty paragraph.
            for (int index = 0; index < TestesBluetec.Length; index++)
            {
                Row row2 = table.AddRow();
                row2.Cells[0].AddParagraph(TestesBluetec[index]);
                row2.Cells[1].AddParagraph(Teste_23[index]);
                row2.Cells[2].AddParagraph(Teste_obs_24[index]);
                row2.Cells[3].AddParagraph("");
            }
            
            // This empty centered paragraph exists only for its three line breaks, which separate
            // the table from the signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            
            // The underscores form the signature line. The next paragraph prints the technician
            // name, then the signature label, centered beneath it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico+TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            
            // Add the logo
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The logo comes from a fixed absolute path rather than a parameter, so every report
            // uses the same file. It is centered horizontally and given a fixed 250 by 100 point
            // box.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250.0);
            image.Height = Unit.FromPoint(100.0);
            
            // The returned document has no pages yet; MigraDoc lays it out only when a renderer
            // processes it.
            return document;
        }


        /// <summary>
        /// Builds the same layout as CreateDocumentBluetec, but its table is driven by
        /// TestesDenox21Iveco with a seven-position status and approval mapping. Everything outside
        /// the table is duplicated, so a layout change must be repeated in all three methods to
        /// keep the reports alike.
        /// </summary>
        Document CreateDocument21Iveco()
        {
            // Create a new MigraDoc document
            Document document = new Document();

            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // As in the other variants, this paragraph stays empty and remains in the document
            // above the title.
            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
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
           
            // The date uses the same unpadded day/month/year form and is read from the clock at
            // build time.
            paragraph=section.AddParagraph(TxtData()+DateTime.Now.Day+"/"+DateTime.Now.Month+"/"+DateTime.Now.Year);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is taken from the current clock, unpadded, just as in the other
            // variants.
            paragraph=section.AddParagraph(TxtFimTeste()+DateTime.Now.Hour+":"+DateTime.Now.Minute+":"+DateTime.Now.Second);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // Create a table //////////////////////////////////////////////////////////////////
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            // These are the same thin point-based borders and zero indent as the first variant, so
            // the three tables look the same apart from their rows.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            string Teste_1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string Teste_2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Teste_3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_6 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Teste_7 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_8 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Teste_9 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Teste_10 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_11 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Teste_12 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Teste_13 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_14 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Teste_15 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            // The rows take, in order, Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteVarPress,
            // Rel_TesteInjetor, Rel_TesteValvAr, Rel_TesteDosagem and Rel_TesteSensores.
            // TestesDenox21Iveco must list its names in this order and must not be longer than
            // these seven entries.
            string[] Teste_23 = { Teste_9, Teste_3, Teste_15, Teste_14, Teste_13, Teste_5, Teste_6 };

            string Teste_obs_1 = Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_2 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_3 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_4 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Approval for the Rel_TesteVarPress row reads VarPress and follows the same rule:
            // "---", approved or failed.
            string Teste_obs_15 = Rel_TesteVarPress ? (VarPress ? TxtAprovado() : TxtReprovado()) : "---";
            // Positions 1, 2 and 5 (counting from zero) hold computed approvals. They line up with
            // the status rows from Rel_TesteDesemp, Rel_TesteVarPress and Rel_TesteDosagem, and
            // the other four always print "---". This array must be as long as Teste_23.
            string[] Teste_obs_24 = { "---", Teste_obs_4, Teste_obs_15, "---", "---", Teste_obs_3, "---" };


            // One row is added per entry of TestesDenox21Iveco, so the two arrays above are
            // indexed only up to that array's length.
            for (int index = 0; index < TestesDenox21Iveco.Length; index++)
            {
                Row row2 = table.AddRow();
                row2.Cells[0].AddParagraph(TestesDenox21Iveco[index]);
                row2.Cells[1].AddParagraph(Teste_23[index]);
                row2.Cells[2].AddParagraph(Teste_obs_24[index]);
                row2.Cells[3].AddParagraph("");
            }
            
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            
            // This is the same signature block as in the other variants: a centered line, then the
            // technician name and label.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            
            // Add the logo
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The logo uses the same fixed path, centering and 250 by 100 point size as the other
            // variants.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250.0);
            image.Height = Unit.FromPoint(100.0);
            
            return document;
        }


        /// <summary>
        /// Builds the shared layout once more, with a five-position table driven by
        /// TestesDenox21Volvo. It reads Rel_TestePurga, which the other two variants do not use.
        /// </summary>
        Document CreateDocument21Volvo()
        {
            // Create a new MigraDoc document
            Document document = new Document();

            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // This empty leading paragraph remains above the title, as in the other two methods.
            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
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
           
            // The date is day/month/year from DateTime.Now with no zero padding.
            paragraph=section.AddParagraph(TxtData()+DateTime.Now.Day+"/"+DateTime.Now.Month+"/"+DateTime.Now.Year);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the clock reading at build time, printed as hour:minute:second.
            paragraph=section.AddParagraph(TxtFimTeste()+DateTime.Now.Hour+":"+DateTime.Now.Minute+":"+DateTime.Now.Second);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // Create a table //////////////////////////////////////////////////////////////////
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Four 4 cm columns again give a table 16 cm wide.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            
            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            string Teste_1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string Teste_2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Teste_3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_5 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_6 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Teste_7 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_8 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Teste_9 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Teste_10 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Teste_11 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Teste_12 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Teste_13 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Teste_14 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Teste_15 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string Teste_16 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            // The rows take Rel_TesteIdent, Rel_TesteFalhas, Rel_TesteDesemp, Rel_TesteDosagem and
            // Rel_TestePurga, in that order. TestesDenox21Volvo must match this order and hold no
            // more than five names.
            string[] Teste_23 = { Teste_1, Teste_2, Teste_3, Teste_4, Teste_16 };

            string Teste_obs_1 = Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_2 = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_3 = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_4 = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string Teste_obs_15 = Rel_TesteVarPress ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Only positions 2 and 3 carry computed approvals, beside the Rel_TesteDesemp and
            // Rel_TesteDosagem statuses. The first, second and last rows always print "---".
            string[] Teste_obs_24 = { "---", "---", Teste_obs_4, Teste_obs_3, "---" };


            // The loop bound comes from TestesDenox21Volvo, so both five-entry arrays above must
            // cover every index it reaches.
            for (int index = 0; index < TestesDenox21Volvo.Length; index++)
            {
                Row row2 = table.AddRow();
                row2.Cells[0].AddParagraph(TestesDenox21Volvo[index]);
                row2.Cells[1].AddParagraph(Teste_23[index]);
                row2.Cells[2].AddParagraph(Teste_obs_24[index]);
                row2.Cells[3].AddParagraph("");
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

            // The technician name comes before the Txt signature label, so any space between them
            // must come from that label.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico+TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
         
            // Add the logo
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The same fixed-path logo is centered below the signature, in a 250 by 100 point box.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250.0);
            image.Height = Unit.FromPoint(100.0);
            
            // The document is returned without rendering; the caller turns it into pages or a
            // file.
            return document;
        }
    }
}
