/*
 * Builds two A4 service reports with MigraDoc, one for Tenneco pumps and one for Denox51, as
 * methods of the partial class GeradorDeRelatorioCompleto. Both follow the same layout. It starts
 * with a large centered title, then a vehicle block and a test-details block that join labels from
 * Txt* methods with Rel_* values. Next comes a four-column test table, then a signature line with
 * the technician name, and finally a logo. Table rows take their names from TestesTenneco or
 * TestesDenox51, paired by index with five-element status and approval arrays built from
 * Rel_Teste* flags and approval booleans. Each method returns a new Document without rendering or
 * saving it, so the Rel_* values must be set before calling.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.Rendering;
using System;
using Document = MigraDoc.DocumentObjectModel.Document;
using Table = MigraDoc.DocumentObjectModel.Tables.Table;
using System.Windows.Forms.DataVisualization.Charting;
using Image = MigraDoc.DocumentObjectModel.Shapes.Image;

namespace PumpConection
{
  /*Dados necessários para a geração do relatório:
  -- Nome do cliente

  --Technician name

  --Número de série do equipamento
  -- Número da ordem de serviço
  -- Digitar apenas o código da bomba Tenneco
  -- Número da peça
  -- Placa do caminhão
  -- Falha alegada
  -- Sensores entrada
  -- Testes
  -- Aprovações
  -- OBSERVAÇÔES*/

    internal partial class GeradorDeRelatorioCompleto
    {
        /// <summary>
        /// Builds the Tenneco report as a fresh Document on each call, reading the Rel_* members
        /// and approval flags at call time, so they must already hold the finished test's values.
        /// It uses TestesTenneco for row names and its own choice of flags for the status and
        /// approval columns.
        /// </summary>
        private Document CreateDocumentTenneco()
        {
            // Create a new MigraDoc document
            Document document = new Document();
            // One section holds the whole report and there are no explicit page breaks, so content
            // flows onto further A4 pages as MigraDoc paginates.
            Section section = document.AddSection();
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;

            // Adicionando o titulo principal do documento
            Paragraph paragraph = section.AddParagraph();
            // Changing the Normal style reaches every paragraph and table cell that inherits it,
            // including the empty paragraph already added above, which stays as a blank line over
            // the title.
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            // The title is 32 pt bold with zero spacing, which keeps it tight at the top. The
            // headings below use 16 pt with 1 cm spacing, and the body lines use 12 pt.
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            //Adicionando listagem de informações sobre a bomba e o veículo
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            // AddLineBreak appends a break inside the heading paragraph itself, which adds a blank
            // line on top of its 1 cm SpaceAfter.
            paragraph.AddLineBreak();
            // Each info line is the label text followed directly by the value. No separator is
            // added here, so any colon or space must come from the Txt* label.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // This heading gets no trailing line break, unlike the vehicle heading, so only its 1
            // cm SpaceAfter separates it from the technician line.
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
            // The date is built from separate DateTime.Now reads in day/month/year order with no
            // zero padding, so a single-digit day or month prints as one digit.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The start time is the stored Rel_InicioTeste, while the end time on the next
            // paragraph is the clock at the moment this document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Hour, minute and second are not padded, so 9 h 5 min 7 s prints as 9:5:7. The two
            // extra breaks leave space before the table.
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // Creating Table
            Table table = section.AddTable();
            // A double given to Borders.Width is taken in points, which gives 0.25 pt grid lines
            // on every cell. LeftIndent 0 lines the table up with the text margin.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Creating Table Columns
            Column column_test = table.AddColumn("4cm");
            column_test.Format.Alignment = ParagraphAlignment.Left;

            Column column_status = table.AddColumn("4cm");
            column_status.Format.Alignment = ParagraphAlignment.Left;

            Column column_result = table.AddColumn("4cm");
            column_result.Format.Alignment = ParagraphAlignment.Left;

            Column column_obs = table.AddColumn("4cm");
            column_obs.Format.Alignment = ParagraphAlignment.Left;

            // The header row uses Txt* labels for the test and approval columns and fixed text for
            // Status and OBS.
            Row row_header = table.AddRow();
            row_header.Cells[0].AddParagraph(TxtTableTests());
            row_header.Cells[1].AddParagraph("Status");
            row_header.Cells[2].AddParagraph(TxtTableAprovacao());
            row_header.Cells[3].AddParagraph("OBS");


            // Each status is TxtRealizado when its Rel_Teste* flag is true and TxtNaoRealizado
            // otherwise. Several dosage statuses read the same Rel_TesteDosagem flag, and only the
            // values placed in stats_teste reach the report.
            string identificacao_status = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string falhas_status = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string desempenho_status = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_H2_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_aux_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string sensores_status = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string circAr_status = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string escSist_status = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string escBom_status = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string drenagem_status = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string preparacao_status = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string bomba_status = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string valv_ar_status = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string injetor_status = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string var_press_status = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string purga_status = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string valvAr_status = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string dosagem12V_status = Rel_TesteDosagem12V ? TxtRealizado() : TxtNaoRealizado();
            string dosagem24V_status = Rel_TesteDosagem24V ? TxtRealizado() : TxtNaoRealizado();


            // The order here defines the table. Element i is the status shown beside
            // TestesTenneco[i], so this array and resultados_testes must follow the same order as
            // TestesTenneco.
            string[] stats_teste = { escBom_status, desempenho_status, injetor_status, dosagem12V_status, dosagem24V_status };

            // This is a nested conditional: a test that was not run gives three dashes, and a test
            // that was run gives TxtAprovado or TxtReprovado according to its approval flag. For
            // example, Rel_TesteEscBom true with EscBomba false yields TxtReprovado.
            string escBom_aprov = Rel_TesteEscBom ? EscBomba ? TxtAprovado() : TxtReprovado() : "---";
            string circAr_aprov = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagem_aprov = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string desempenho_aprov = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";
            string var_press_aprov = Rel_TesteVarPress ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagemFH4_aprov = Rel_TesteDosagemFH4 ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagem12V_aprov = Rel_TesteDosagem12V ? Dosagem12VAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagem24V_aprov = Rel_TesteDosagem24V ? Dosagem24VAprov ? TxtAprovado() : TxtReprovado() : "---";
            // Positions 0 and 2 are always three dashes, so the first and third rows never show an
            // approval even when the test ran. Positions 1, 3 and 4 line up with the performance,
            // 12 V and 24 V dosage statuses at the same indices in stats_teste.
            string[] resultados_testes = { "---", desempenho_aprov, "---", dosagem12V_aprov, dosagem24V_aprov };


            // Both arrays hold five entries, so TestesTenneco must have at most five names. A
            // sixth throws IndexOutOfRangeException, while fewer simply leave the trailing array
            // entries out. The OBS cell always gets an empty paragraph.
            for (int i = 0; i < TestesTenneco.Length; i++)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(TestesTenneco[i]);
                row.Cells[1].AddParagraph(stats_teste[i]);
                row.Cells[2].AddParagraph(resultados_testes[i]);
                row.Cells[3].AddParagraph("");
            }

            //dados do técnico na parte final do documento
            paragraph = section.AddParagraph("");
            // This empty centered paragraph with three breaks opens space between the table and
            // the signature block.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscores form the signature line. The technician name and the
            // TxtTecnicoResponsavelAssin label are centered beneath it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // Here the name comes first and the label after it, the reverse of the info lines
            // above.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is referenced by this fixed absolute path, so the file has to be at that
            // location on the machine that renders the document for the logo to appear. Setting
            // both width and height fixes its box at 250 by 100 pt.
            Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);
            // This returns the document model unrendered; nothing in this method renders or saves
            // it.
            return document;
        }

        /// <summary>
        /// Builds the Denox51 report with the same header, info block, table layout, signature and
        /// logo as CreateDocumentTenneco. Only the status and approval arrays and the row names,
        /// taken from TestesDenox51, differ.
        /// </summary>
        private Document CreateDocumentDenox51()
        {
            // Create a new MigraDoc document
            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;

            // Adicionando o titulo principal do documento
            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            //Adicionando listagem de informações sobre a bomba e o veículo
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
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // Creating Table
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Creating Table Columns
            Column column_test = table.AddColumn("4cm");
            column_test.Format.Alignment = ParagraphAlignment.Left;

            Column column_status = table.AddColumn("4cm");
            column_status.Format.Alignment = ParagraphAlignment.Left;

            Column column_result = table.AddColumn("4cm");
            column_result.Format.Alignment = ParagraphAlignment.Left;

            Column column_obs = table.AddColumn("4cm");
            column_obs.Format.Alignment = ParagraphAlignment.Left;

            // The header cells follow the same four-column order as the Tenneco table, so indices
            // 0 to 3 match the columns added above.
            Row row_header = table.AddRow();
            row_header.Cells[0].AddParagraph(TxtTableTests());
            row_header.Cells[1].AddParagraph("Status");
            row_header.Cells[2].AddParagraph(TxtTableAprovacao());
            row_header.Cells[3].AddParagraph("OBS");

            string identificacao_status = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string falhas_status = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string desempenho_status = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_H2_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_aux_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string dosagem_status = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string sensores_status = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string circAr_status = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string escSist_status = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string escBom_status = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string drenagem_status = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string preparacao_status = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string bomba_status = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string valv_ar_status = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string injetor_status = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string var_press_status = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string purga_status = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string check_circuito = Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // Element i is the status of TestesDenox51[i], taken in row order from
            // Rel_TesteEscBom, Rel_TesteDesemp, Rel_TesteInjetor, Rel_TesteDosagem and
            // Rel_TesteSensores.
            string[] stats_teste = { escBom_status, desempenho_status, injetor_status, dosagem_status, sensores_status };

            // Each approval follows the same nested pattern: three dashes when the test was not
            // run, otherwise TxtAprovado or TxtReprovado according to the flag.
            string escBom_aprov = Rel_TesteEscBom ? EscBomba ? TxtAprovado() : TxtReprovado() : "---";
            string circAr_aprov = Rel_TesteCircAr ? CircArAprov ? TxtAprovado() : TxtReprovado() : "---";
            string dosagem_aprov = Rel_TesteDosagem ? DosagemAprov ? TxtAprovado() : TxtReprovado() : "---";
            string desempenho_aprov = Rel_TesteDesemp ? DesempenhoAprov ? TxtAprovado() : TxtReprovado() : "---";
            string var_press_aprov = Rel_TesteVarPress ? VarPress ? TxtAprovado() : TxtReprovado() : "---";
            string CheckCirc_aprov = Rel_CheckCircuito ? CheckCircAprov ? TxtAprovado() : TxtReprovado() : "---";

            // Only rows 1 and 3 can show an approval, taken from DesempenhoAprov and DosagemAprov,
            // while rows 0, 2 and 4 always show three dashes. For example, Rel_TesteDosagem true
            // with DosagemAprov true puts TxtAprovado in row 3.
            string[] resultados_testes = { "---", desempenho_aprov, "---", dosagem_aprov, "---" };

            // TestesDenox51 must have at most five entries to match the two five-element arrays. A
            // sixth throws IndexOutOfRangeException.
            for (int i = 0; i < TestesDenox51.Length; i++)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox51[i]);
                row.Cells[1].AddParagraph(stats_teste[i]);
                row.Cells[2].AddParagraph(resultados_testes[i]);
                row.Cells[3].AddParagraph("");
            }

            //dados do técnico na parte final do documento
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

            // This uses the same fixed logo path and 250 by 100 pt box as the Tenneco report.
            Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);
            return document;
        }
    }
}
