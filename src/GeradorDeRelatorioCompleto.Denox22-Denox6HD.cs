/*
 * Builds single-section A4 MigraDoc reports for two pump test variants and adds chart images to a
 * finished PDF. Each builder writes the same layout: a title, client and vehicle data, technician
 * and order data, the date and test times, a four-column test table, a signature block and a logo.
 * The Status and approval cells of each row come from the class's Rel_* and approval flags. The
 * two builders differ only in their label list and in which flag feeds each row. AddGraph opens an
 * already saved PDF at fileLocation, draws up to two chart images with captions on its second
 * page, and writes the file back, so the report must be rendered and saved with at least two pages
 * first.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using Newtonsoft.Json;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;

namespace PumpConection
{
    partial class GeradorDeRelatorioCompleto
    {

        /// <summary>
        /// Row labels for the Denox22 table, in display order. CreateDocumentDenox22 uses the same
        /// index into its vetTestResults and vetAprov arrays. Adding, removing or reordering a
        /// label needs the same change in both arrays, or rows misalign or the loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string[] TestesDenox22 =
        {
                "Escorva da bomba",
                "Pressão alta após desligamento",
                "Variação da pressão IEPA",
                "Vazão IEPA",
                "Funcionamento válvula 4x2 - retorno ES",
                "Dosagem da solução",
                "Dosagem da ureia (secundario)",
        };

        /// <summary>
        /// Same role for the 6HD table. These eight labels match, position by position, the
        /// eight-entry arrays in CreateDocumentDenox6HD, with "Identificação Motor" at index 1 and
        /// "Teste Completo" at index 7.
        /// </summary>
        private string[] TestesDenox226HD =
        {
                "Escorva da bomba",
                "Identificação Motor",
                "Pressão alta após desligamento",
                "Variação da pressão IEPA",
                "Vazão IEPA",
                "Funcionamento válvula 4x2 - retorno ES",
                "Dosagem da solução",
                "Teste Completo",
        };



        /// <summary>
        /// Builds the Denox22 report from the class's Rel_* fields, the approval flags and the
        /// current clock. It returns an unrendered Document, so the caller must render and save it.
        /// The date and end time shown are read from DateTime.Now while this method runs.
        /// </summary>
        private Document CreateDocumentDenox22()
        {
            // Create a new MigraDoc document.
            Document document = new Document();

            // Add a section to the document.
            Section section = document.AddSection();

            section.PageSetup.PageFormat = PageFormat.A4;

            // Use a paragraph to write the report title.
            Paragraph paragraph = section.AddParagraph();

            // Defina a fonte padrão para todo o documento
            Style style = document.Styles["Normal"];
            // Changing the Normal style reaches every paragraph and cell that sets no font name of
            // its own, including those added earlier, because MigraDoc resolves styles when
            // rendering.
            style.Font.Name = "Arial Unicode MS";

            //title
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

            // tests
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

            // Day, month and year are printed in that order without zero padding, so the fifth day
            // of the third month starts with "5/3/".
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time uses the same unpadded form: 9 h 5 min 7 s prints "9:5:7". The three
            // line breaks after it set the gap between the header and the table.
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Four 4 cm columns give a 16 cm table. The 0.25 border width is in points, because
            // MigraDoc turns a bare double into a point Unit.
            Table tablev2 = section.AddTable();
            tablev2.Format.Font.Size = 12;

            tablev2.Borders.Width = 0.25;

            tablev2.Rows.LeftIndent = 0;

            Column column_1 = tablev2.AddColumn("4cm");
            column_1.Format.Alignment = ParagraphAlignment.Left;

            Column column_2 = tablev2.AddColumn("4cm");
            column_2.Format.Alignment = ParagraphAlignment.Left;

            Column column_3 = tablev2.AddColumn("4cm");
            column_3.Format.Alignment = ParagraphAlignment.Left;

            Column column_4 = tablev2.AddColumn("4cm");
            column_4.Format.Alignment = ParagraphAlignment.Left;

            // Header row. The third column holds the approval result and the fourth holds
            // observations, which the loop below always leaves blank.
            Row row_1 = tablev2.AddRow();
            row_1.Cells[0].AddParagraph(TxtTableTests());
            row_1.Cells[1].AddParagraph("Status");
            row_1.Cells[2].AddParagraph(TxtTableAprovacao());
            row_1.Cells[3].AddParagraph("OBS");

            // A Status text is TxtRealizado when its Rel_Teste* flag is true and TxtNaoRealizado
            // otherwise.
            string aux_E =  (Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado());
            string aux_f_1 = (Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado());
            string aux_h = (Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado());
            string aux_i = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_j = (Rel_TesteDosagemFH4 ? TxtRealizado() : TxtNaoRealizado());
            string aux_k = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_l =  (Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado());
            string aux_m =  (Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado());
            string aux_n =  (Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado());
            string aux_o =  (Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado());
            string aux_p =  (Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_q =  (Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado());
            string aux_r =  (Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado());
            string aux_s =  (Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado());
            string aux_t =  (Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado());
            string aux_u =  (Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado());
            string aux_v =  (Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado());
            string aux_w =  (Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado());

            // The solution dosage row takes its status from Rel_TesteDosagem and the secondary
            // dosage row from Rel_TesteDosagemFH4.
            string[] vetTestResults = { aux_o, aux_h, aux_u, aux_t, aux_w, aux_i, aux_j};

            // Approval cells follow a three-way rule: "---" when the test flag is false, otherwise
            // TxtAprovado or TxtReprovado from the result flag. For example, Rel_TesteVarPress
            // true with VarPress false puts TxtReprovado in the "Variação da pressão IEPA" row.
            string Aux_D_DMD =  (!Rel_TesteEscBom ?  "---" :(EscBomba ? TxtAprovado() : TxtReprovado()));
            string Aux_B_ITAE_2 =  (!Rel_TesteCircAr ? "---" : (CircArAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_C_ITAE_2 = (!Rel_TesteDosagem ? "---" : (DosagemAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_H_DMD =  (!Rel_TesteDesemp ? "---" : (DesempenhoAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_M_DMD =  (!Rel_TesteVarPress ? "---" : (VarPress ? TxtAprovado() : TxtReprovado()));
            string Aux_N_ITAE_2 = (!Rel_TesteDosagemFH4 ? "---" : (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado()));

            // Index-aligned with TestesDenox22. Rows 0, 3 and 4 (priming, IEPA flow and the 4x2
            // valve) always show "---" in the approval column, whatever their Status says.
            string[] vetAprov = { "---", Aux_H_DMD, Aux_M_DMD, "---", "---", Aux_C_ITAE_2, Aux_N_ITAE_2 };

            // The loop bound comes from the label array, so vetTestResults and vetAprov need at
            // least TestesDenox22.Length entries each.
            for (int i = 0; i < TestesDenox22.Length; i++)
            {
                Row row_2 = tablev2.AddRow();
                row_2.Cells[0].AddParagraph(TestesDenox22[i]);
                row_2.Cells[1].AddParagraph(vetTestResults[i]);
                row_2.Cells[2].AddParagraph(vetAprov[i]);
                row_2.Cells[3].AddParagraph("");
            }

            // An empty centered paragraph whose three line breaks leave space between the table
            // and the signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Signature block: a centered underscore line, with the technician name followed by
            // the TxtTecnicoResponsavelAssin text centered beneath it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            //Imagem
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The logo comes from a fixed absolute path and is centered at a forced 250 by 100
            // points, so an image whose proportions are not 5:2 is stretched.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            return document;
        }
        /// <summary>
        /// Builds the 6HD report with the same header, signature and logo layout as
        /// CreateDocumentDenox22; only the test table differs, using TestesDenox226HD and
        /// eight-entry arrays. A layout change meant for both reports has to be made in both
        /// methods.
        /// </summary>
        private Document CreateDocumentDenox6HD()
        {
            // Create a new MigraDoc document.
            Document document = new Document();

            // Add a section to the document.
            Section section = document.AddSection();

            section.PageSetup.PageFormat = PageFormat.A4;

            // Use a paragraph to write the report title.
            Paragraph paragraph = section.AddParagraph();

            // Defina a fonte padrão para todo o documento
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            //title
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

            // tests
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

            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            Table tablev2 = section.AddTable();
            tablev2.Format.Font.Size = 12;

            tablev2.Borders.Width = 0.25;
            tablev2.Rows.LeftIndent = 0;

            Column column_1 = tablev2.AddColumn("4cm");
            column_1.Format.Alignment = ParagraphAlignment.Left;

            Column column_2 = tablev2.AddColumn("4cm");
            column_2.Format.Alignment = ParagraphAlignment.Left;

            Column column_3 = tablev2.AddColumn("4cm");
            column_3.Format.Alignment = ParagraphAlignment.Left;

            Column column_4 = tablev2.AddColumn("4cm");
            column_4.Format.Alignment = ParagraphAlignment.Left;

            Row row_1 = tablev2.AddRow();
            row_1.Cells[0].AddParagraph(TxtTableTests());
            row_1.Cells[1].AddParagraph("Status");
            row_1.Cells[2].AddParagraph(TxtTableAprovacao());
            row_1.Cells[3].AddParagraph("OBS");

            // In this variant the motor identification Status comes from Rel_TesteIdentMotor, and
            // aux_v comes from Rel_TesteCompleto for the "Teste Completo" row.
            string aux_E = (Rel_TesteIdentMotor ? TxtRealizado() : TxtNaoRealizado());
            string aux_f_1 = (Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado());
            string aux_h = (Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado());
            string aux_i = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_j = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_k = (Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_l = (Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado());
            string aux_m = (Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado());
            string aux_n = (Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado());
            string aux_o = (Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado());
            string aux_p = (Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado());
            string aux_q = (Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado());
            string aux_r = (Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado());
            string aux_s = (Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado());
            string aux_t = (Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado());
            string aux_u = (Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado());
            string aux_v = (Rel_TesteCompleto ? TxtRealizado() : TxtNaoRealizado());
            string aux_w = (Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado());

            // The order matches TestesDenox226HD. "Pressão alta após desligamento" takes aux_h
            // (Rel_TesteDesemp), "Vazão IEPA" takes aux_t (Rel_TesteInjetor) and "Dosagem da
            // solução" takes aux_i (Rel_TesteDosagem).
            string[] vetTestResults = { aux_o, aux_E, aux_h, aux_u, aux_t, aux_w, aux_i, aux_v };


            string Aux_D_DMD = (!Rel_TesteEscBom ? "---" : (EscBomba ? TxtAprovado() : TxtReprovado()));
            string Aux_A_DMD = (!Rel_TesteIdentMotor ? "---" : (IdentifMotor ? TxtAprovado() : TxtReprovado()));
            string Aux_B_ITAE_2 = (!Rel_TesteCircAr ? "---" : (CircArAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_C_ITAE_2 = (!Rel_TesteDosagem ? "---" : (DosagemAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_H_DMD = (!Rel_TesteDesemp ? "---" : (DesempenhoAprov ? TxtAprovado() : TxtReprovado()));
            string Aux_M_DMD = (!Rel_TesteVarPress ? "---" : (VarPress ? TxtAprovado() : TxtReprovado()));
            string Aux_N_ITAE_2 = (!Rel_TesteDosagemFH4 ? "---" : (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado()));
            // The complete-test approval reads AprovacaoUDST, gated by Rel_TesteCompleto.
            string Aux_O_ITAE_2 = (!Rel_TesteCompleto ? "---" : (AprovacaoUDST ? TxtAprovado() : TxtReprovado()));

            // Unlike the Denox22 table, the priming row here shows Aux_D_DMD, which depends on
            // Rel_TesteEscBom and EscBomba. The motor identification, IEPA flow and 4x2 valve rows
            // always show "---".
            string[] vetAprov = { Aux_D_DMD, "---", Aux_H_DMD, Aux_M_DMD, "---", "---", Aux_C_ITAE_2, Aux_O_ITAE_2 };

            for (int i = 0; i < TestesDenox226HD.Length; i++)
            {
                Row row_2 = tablev2.AddRow();
                row_2.Cells[0].AddParagraph(TestesDenox226HD[i]);
                row_2.Cells[1].AddParagraph(vetTestResults[i]);
                row_2.Cells[2].AddParagraph(vetAprov[i]);
                row_2.Cells[3].AddParagraph("");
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


            //Imagem
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            return document;
        }


        /// <summary>
        /// The PDF at fileLocation must already exist and have at least two pages, because Pages[1]
        /// is the second page (indexing is zero-based) and a shorter document fails here.
        /// PdfReader.Open with no mode opens the file for modification.
        /// </summary>
        void AddGraph(string fileLocation)
        {
            // Each path's array position fixes its vertical slot. Index 0 is the reference chart
            // and index 1 the test chart, matching the captions drawn below.
            string[] graphFilePaths =
            {
                @"C:\Hybrid\Data\myChartRef.png",
                @"C:\Hybrid\mychart.png",
            };

            PdfDocument document = PdfReader.Open(fileLocation);
            PdfPage page = document.Pages[1];
            XGraphics gfx = XGraphics.FromPdfPage(page);

            for (int i = 0; i < graphFilePaths.Length; i++)
            {
                // A missing image is skipped without moving the other one, because i still sets
                // the slot. The test chart stays in its slot even when the reference chart is
                // absent.
                if (!File.Exists(graphFilePaths[i]))
                    continue;

                XImage image = XImage.FromFile(graphFilePaths[i]);

                double x = 600;
                double y = 219;

                // Coordinates are in points from the page's top-left corner. Slot 0 spans y 119 to
                // 338 and slot 1 spans y 319 to 538, each 600 wide from x 0; each image is scaled
                // to fill its box.
                XRect rect = new XRect(0, 200 * i + 119, x, y); // Posição da imagem
                gfx.DrawImage(image, rect);
            }

            XFont font = new XFont("Arial", 9, XFontStyleEx.Bold);
            // Captions are drawn after the images, so they sit on top of them, and are drawn even
            // when an image file was missing. The y values are text baselines under the default
            // string format.
            gfx.DrawString("Gráfico de referência", font, XBrushes.Black, 250, 319);
            gfx.DrawString("Gráfico obtido no teste", font, XBrushes.Black, 250, 600);

            // Saving to the same path replaces the original PDF with the annotated one.
            document.Save(fileLocation);
        }
    }
}
