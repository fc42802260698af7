/*
 * Builds localized PDF test reports for several pump systems. GerarRelatorio first calls
 * GetLanguage, then picks a document builder by system name and renders the result to a PDF whose
 * file name combines the order number and the current time. It then reopens that file with
 * PdfSharp to draw a border and a background image on the first page. The builders read shared
 * instance fields (the Rel_* values and the per-test approval flags) and take every label from the
 * static Txt* helpers. Those helpers switch on ActualLanguage and return an empty string for any
 * code other than IT, PTBR, EN or ES.
 */
using System;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Lays out the report for the AlbonairVolvo case on one A4 page. The page has a title, a
        /// vehicle-information block, a test-information block, a four-column table with one row
        /// per entry of TestesAlbonairVolvo, a signature line and a logo. All values come from the
        /// shared Rel_* fields and the Albonair approval flags, so they must be filled before this
        /// runs.
        /// </summary>
        private Document CreateDocumentAlbonairVolvo()
        {
            // One section holds the whole report, so MigraDoc breaks pages automatically if the
            // content grows past one A4 page.
            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;

            // This first AddParagraph leaves an empty paragraph at the top of the page. The
            // variable is then reused for every later paragraph.
            Paragraph paragraph = section.AddParagraph();

            // Changing the Normal style sets the font for all text in this document that does not
            // choose its own, including the table cells.
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // The title is 32 pt, bold and centered, with zero spacing so it sits right under the
            // empty first paragraph.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section headings use 16 pt bold with 1 cm above and below. The line break adds one
            // more blank line inside the heading paragraph.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each info line joins a localized label ending in ": " with the field value. In C#,
            // concatenating a null string yields just the label, so a missing value shows as an
            // empty field rather than failing.
            paragraph = section.AddParagraph(TxtNomeCliente()+Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo()+Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The observations line prints Rel_FalhaAlegada after the localized "comments" label.
            paragraph = section.AddParagraph(TxtObservacoes()+Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph = section.AddParagraph(TxtTecnicoResponsavel()+Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento()+Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico()+Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada()+Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca()+Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The date is built from separate Day, Month and Year values with no zero padding. Day
            // 5 and month 3 give "5/3/" followed by the four-digit year, in day/month order
            // whatever the culture.
            paragraph = section.AddParagraph(TxtData() +
                System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is printed as stored in Rel_InicioTeste, while the end time below is
            // taken from the clock at the moment the document is built.
            paragraph = section.AddParagraph(TxtInicioTeste()+Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
    
            // Hour, minute and second are also unpadded: a time of 9 h 5 min 7 s prints as
            // "9:5:7". The three line breaks leave space before the table.
            paragraph = section.AddParagraph(TxtFimTeste() +
                System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table has four 4 cm columns, 16 cm wide in total, with 0.25 pt borders and no
            // left indent, so it starts at the left margin.
            Table table = section.AddTable();
            table.Format.Font.Size = 12;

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


            // The header row is labelled test, status, approval and observation. "Status" and
            // "OBS" are fixed text, not localized.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Comparing with true means only a true flag counts as done. Anything else prints the
            // localized "not done" text.
            string liResultSensores = Rel_TesteSensores == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultSistemaAr = Rel_TesteSistemaAr == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultEnchimento = Rel_TesteEnchimento == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultDosagem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultDrenagem = Rel_TesteDrenagem == true ? TxtRealizado() : TxtNaoRealizado();

            // The order of this array must match the order of names in TestesAlbonairVolvo,
            // because the loop below pairs them by index.
            string[] liResult = { liResultSensores, liResultSistemaAr, liResultEnchimento, liResultDosagem, liResultDrenagem };

            // Approval is shown only for a test that was done: done and approved gives the
            // "approved" text, done and not approved gives "reproved", not done gives "---". For
            // example, Rel_TesteSensores true with SensoresAlbonairAprovado false prints the
            // reproved text.
            string statusAprovSensores = (Rel_TesteSensores == true) ? (SensoresAlbonairAprovado == true) ? TxtAprovado() : TxtReprovado() : "---";
            string statusAprovSistemaAr = (Rel_TesteSistemaAr == true) ? (SistemaArAlbonairAprovado == true) ? TxtAprovado() : TxtReprovado() : "---";
            // The filling test has no approval flag, so its approval cell is "---" whether or not
            // it was done.
            string statusAprovEnchimento = "---";
            string statusAprovDosagem = (Rel_TesteDosagem == true) ? (DosagemAlbonairAprovado == true) ? TxtAprovado() : TxtReprovado() : "---";
            string statusAprovDrenagem = (Rel_TesteDrenagem == true) ? (DrenagemAlbonairAprovado == true) ? TxtAprovado() : TxtReprovado() : "---";

            string[] liStatusAprov = { statusAprovSensores, statusAprovSistemaAr, statusAprovEnchimento, statusAprovDosagem, statusAprovDrenagem };

            // The loop runs over TestesAlbonairVolvo, but both result arrays hold exactly five
            // entries. More than five names throws IndexOutOfRangeException, and fewer names drop
            // the trailing results.
            for (int i = 0; i < TestesAlbonairVolvo.Length; i++)
            {
                Row row1 = table.AddRow();

                row1.Cells[0].AddParagraph(TestesAlbonairVolvo[i]);
                row1.Cells[1].AddParagraph(liResult[i]);
                row1.Cells[2].AddParagraph(liStatusAprov[i]);
                // The OBS column is always left empty, presumably for handwritten notes on the
                // printed report.
                row1.Cells[3].AddParagraph("");
            }

            // This centered blank paragraph with three line breaks separates the table from the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician name comes first and the localized role suffix, which starts with a
            // comma, follows it, giving "name, role".
            paragraph = section.AddParagraph(Rel_Nome_Tecnico+ TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The logo is read from a fixed absolute path and forced to 250 × 100 points,
            // centered, whatever the file's own aspect ratio.
            Image img = section.AddImage("C:/Hybrid/Data/logo.png");
            img.Left = ShapePosition.Center;
            img.Width = Unit.FromPoint(250);
            img.Height = Unit.FromPoint(100);
            return document;
        }

        /// <summary>
        /// Lays out the DAF report with the same page structure, fonts, table and signature block
        /// as the AlbonairVolvo builder. Only the test rows differ: their names come from DAF, and
        /// their results come from the DAF-related Rel_* flags and approval flags.
        /// </summary>
        private Document CreateDocumentDAF()
        {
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

            paragraph = section.AddParagraph(TxtNomeCliente()+Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo()+Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes()+Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            paragraph = section.AddParagraph(TxtTecnicoResponsavel()+Rel_Nome_Tecnico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento()+Rel_Serial);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico()+Rel_Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada()+Rel_Bomba);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca()+Rel_Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtData() +
                System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste()+Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste()+
                System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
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

            // The five "done" strings are computed here in one order and placed in the array below
            // in another.
            string liResultDesemp = Rel_TesteDesemp == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultDosagem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultEscBom = Rel_TesteEscBom == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultInjetor = Rel_TesteInjetor == true ? TxtRealizado() : TxtNaoRealizado();
            string liResultValvPRV = Rel_TesteValvPRV == true ? TxtRealizado() : TxtNaoRealizado();

            // The array order is EscBom, Injetor, Desemp, Dosagem, ValvPRV. It must match the
            // order of names in DAF, because row i pairs DAF[i] with liResult[i].
            string[] liResult = { liResultEscBom, liResultInjetor, liResultDesemp, liResultDosagem, liResultValvPRV };

            // Each approval cell follows the same rule as the done flags: it is shown only when
            // the matching test was done, and is "---" otherwise.
            string statusAprovDosagem = (Rel_TesteDosagem == true) ? (DosagemAprov == true) ? TxtAprovado() : TxtReprovado() : "---";
            string statusAprovDesemp = (Rel_TesteDesemp == true) ? (DesempenhoAprov == true) ? TxtAprovado() : TxtReprovado() : "---";
            string statusAprovValvPRV = (Rel_TesteValvPRV == true) ? (ValvPRVAprov == true) ? TxtAprovado() : TxtReprovado() : "---";

            // The first two rows (EscBom and Injetor) have no approval flag, so their approval
            // cell is always "---". The other three use the values computed above, in the same
            // order as liResult.
            string[] liStatusAprov = { "---", "---", statusAprovDesemp, statusAprovDosagem, statusAprovValvPRV };

            // As in the other builder, DAF must not have more than five entries, or indexing the
            // five-element arrays throws.
            for (int i = 0; i < DAF.Length; i++)
            {
                Row row1 = table.AddRow();

                row1.Cells[0].AddParagraph(DAF[i]);
                row1.Cells[1].AddParagraph(liResult[i]);
                row1.Cells[2].AddParagraph(liStatusAprov[i]);
                row1.Cells[3].AddParagraph("");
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

            paragraph = section.AddParagraph(Rel_Nome_Tecnico+ TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            Image img = section.AddImage("C:/Hybrid/Data/logo.png");
            img.Left = ShapePosition.Center;
            img.Width = Unit.FromPoint(250);
            img.Height = Unit.FromPoint(100);
            return document;
        }

        /// <summary>
        /// Produces one PDF report for the given system name. The method sets the language, builds
        /// the file name, builds and renders the document, saves it, and then stamps the first page
        /// with AddWM. Saving must happen before AddWM, because AddWM reopens the file from disk.
        /// </summary>
        public void GerarRelatorio(string sistema)
        {
            // GetLanguage is called before any document is built, since every Txt* label depends
            // on ActualLanguage.
            GetLanguage();
            // The current culture's timestamp is made usable in a file name by replacing the
            // space, slash and colon characters. A value shaped like dd/MM/yyyy hh:mm:ss becomes
            // dd_MM_yyyy&hh-mm-ss.
            String dt = System.DateTime.Now.ToString();
            dt = dt.Replace(" ", "&");
            dt = dt.Replace("/", "_");
            dt = dt.Replace(":", "-");

            // "&" separates the order number from the timestamp. A null Rel_Ordem leaves just "&".
            String ord = Rel_Ordem;
            ord += "&";

            // The result looks like
            // C:/Hybrid/Relatorios/RelatorioPumpConection_<order>&<timestamp>.pdf. Because of the
            // timestamp, reports for the same order made in different seconds get distinct names.
            string pdfFilename = "C:/Hybrid/Relatorios/RelatorioPumpConection_" + ord + "" + dt + ".pdf";
            // The CreateDocument result is the fallback for any sistema value that matches no case
            // below. The case labels are compared exactly, including letter case.
            Document document = CreateDocument();
            switch ( sistema )
            {
                case "Denox11Ixrano":
                    document = CreateDocument();
                    break;
                case "Denox11MAN":
                    document = CreateDocument();
                    break;
                case "MF2":
                    document = CreateDocumentMF2();
                    break;
                case "Emitec":
                    document = CreateDocumentEmitec();
                    break;
                case "Denox21Iveco":
                    document = CreateDocument21Iveco();
                    break;
                case "Denox21Volvo":
                    document = CreateDocument21Volvo();
                    break;
                case "Bluetec":
                    document = CreateDocumentBluetec();
                    break;
                case "Denox22":
                    document = CreateDocumentDenox22();
                    break;
                case "Tenneco":
                    document = CreateDocumentTenneco();
                    break;
                case "Denox51":
                    document = CreateDocumentDenox51();
                    break;
                case "Denox22FH4":
                    document = CreateDocumentDenox22FH4();
                    break;
                case "DenoxMeteor":
                    document = CreateDocumentDenox22Meteor();
                    break;
                case "Lorvenia2":
                    document = CreateDocumentLorvenia2();
                    break;
                case "MF3":
                    document = CreateDocumentMF3();
                    break;
                case "VW380":
                    document = CreateDocumentVW380();
                    break;
                case "DAF":
                    document = CreateDocumentDAF();
                    break;
                case "Denox11DAF":
                    document = CreateDocumentDenox11DAF();
                    break;
                case "IxranoSuper":
                    document = CreateDocumentIxranoSuper();
                    break;
                case "AlbonairVolvo":
                    document = CreateDocumentAlbonairVolvo();
                    break;
            }

            // UseCmykColor makes the renderer write colors in CMYK rather than RGB.
            document.UseCmykColor = true;

            // RenderDocument lays out the MigraDoc document into PdfDocument, so it must run
            // before PdfDocument is saved.
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer()
            {
                Document = document
            };
            pdfRenderer.RenderDocument();


            pdfRenderer.PdfDocument.Save(pdfFilename);
            // The border and background are added to the saved file in a second pass with
            // PdfSharp.
            AddWM(pdfFilename);
        }
        /// <summary>
        /// Reopens the saved PDF and draws over its first page: a navy border rectangle and the
        /// logoBG20 image placed at a fixed offset. The changes are written back to the same path.
        /// </summary>
        private void AddWM(String fileLocation)
        {

            // Open the file
            var pat = fileLocation;
            // PdfReader.Open with only a path opens the file for modification, which the Save at
            // the end relies on.
            var pdfIn = PdfReader.Open(pat);

            // Only the first page is stamped. If the report ever runs onto a second page, that
            // page gets no border or background.
            var page = pdfIn.Pages[0];

            //Logo BG:
            XGraphics gfx = XGraphics.FromPdfPage(page);
            // The background image is read from a fixed absolute path.
            XImage image = XImage.FromFile("C:/Hybrid/Data/logoBG20.png");

            // The image is drawn at its natural size in points, with no scaling to the page.
            double imageWidth = image.PointWidth;
            double imageHeight = image.PointHeight;

            // The image's top-left corner is placed 60 points from the left edge and 250 points
            // from the top of the page.
            double marginLeft = 60;
            double marginTop = 250;

            // The border pen is navy and Math.PI points wide, about 3.14 pt.
            XPen outerPen = new XPen(XColors.Navy, Math.PI);

            // The rectangle runs from (10, 10) to (585, 830) points. On an A4 page of about 595 ×
            // 842 points, that leaves roughly 10 points at the left, top and right, and 12 points
            // at the bottom.
            gfx.DrawRectangle(outerPen, 10, 10, 575, 820);

            XRect rect = new XRect(marginLeft, marginTop,
                                    imageWidth,
                                    imageHeight);

            gfx.DrawImage(image, rect);

            // Writes the stamped document back over the file it was read from, so the final PDF
            // keeps the same name.
            pdfIn.Save(fileLocation);
        }

        /// <summary>
        /// Each Txt* helper follows this pattern: switch on ActualLanguage for IT, PTBR, EN or ES.
        /// Any other value, including null, hits no case and returns "", so that label simply
        /// disappears from the report.
        /// </summary>
        private static string TxtTitleRelatorio()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Rapporto"; break;
                case "PTBR": buf = "Relatório"; break;
                case "EN": buf = "Report"; break;
                case "ES": buf = "Reporte"; break;

            }
            return buf;
        }

        /// <summary>
        /// Returns the text used in the status column for a test whose flag is true.
        /// </summary>
        private static string TxtRealizado()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Compiuto"; break;
                case "PTBR": buf = "Realizado"; break;
                case "EN": buf = "Accomplished"; break;
                case "ES": buf = "Logrado"; break;

            }
            return buf;
        }
        /// <summary>
        /// Returns the status text for a test whose flag is not true.
        /// </summary>
        private static string TxtNaoRealizado()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Non realizzato"; break;
                case "PTBR": buf = "Não Realizado"; break;
                case "EN": buf = "Unrealized"; break;
                case "ES": buf = "No realizado"; break;
            }
            return buf;
        }
        /// <summary>
        /// EN and ES both return "Ok", so approved rows read the same in those two languages.
        /// </summary>
        private static string TxtAprovado()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Approvato"; break;
                case "PTBR": buf = "Aprovado"; break;
                case "EN": buf = "Ok"; break;
                case "ES": buf = "Ok"; break;
            }
            return buf;
        }
        private static string TxtReprovado()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Non approvato"; break;
                case "PTBR": buf = "Reprovado"; break;
                case "EN": buf = "Disapproved"; break;
                case "ES": buf = "Desaprobado"; break;
            }
            return buf;
        }
        /// <summary>
        /// The suffix starts with ", " because it is appended directly after the technician's name.
        /// The EN and ES versions also end with a trailing space.
        /// </summary>
        private static string TxtTecnicoResponsavelAssin()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = ", tecnico responsabile"; break;
                case "PTBR": buf = ", Técnico responsavel"; break;
                case "EN": buf = ", responsible technician "; break;
                case "ES": buf = ", técnico responsable "; break;
            }
            return buf;
        }
        /// <summary>
        /// Returns the header of the first table column.
        /// </summary>
        private static string TxtTableTests()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Prove"; break;
                case "PTBR": buf = "Testes"; break;
                case "EN": buf = "Tests"; break;
                case "ES": buf = "Pruebas"; break;
            }
            return buf;
        }
        /// <summary>
        /// Returns the header of the third table column, the one holding the approved, reproved or
        /// "---" values.
        /// </summary>
        private static string TxtTableAprovacao()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Approvazione"; break;
                case "PTBR": buf = "Aprovação"; break;
                case "EN": buf = "Approval"; break;
                case "ES": buf = "Aprobación"; break;
            }
            return buf;
        }
        private static string TxtTitleInfoVei()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Informazioni sul veicolo"; break;
                case "PTBR": buf = "Informações do veículo"; break;
                case "EN": buf = "Vehicle Information"; break;
                case "ES": buf = "Información del vehículo"; break;
            }
            return buf;
        }
        /// <summary>
        /// The label helpers from here on end with ": " so the value can be concatenated straight
        /// after them.
        /// </summary>
        private static string TxtNomeCliente()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Nome del cliente: "; break;
                case "PTBR": buf = "Nome do cliente: "; break;
                case "EN": buf = "Client name: "; break;
                case "ES": buf = "Nombre del cliente: "; break;
            }
            return buf;
        }
        private static string TxtPlacaVeiculo()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Targa del veicolo: "; break;
                case "PTBR": buf = "Placa do veículo: "; break;
                case "EN": buf = "Vehicle Plate: "; break;
                case "ES": buf = "Matrícula del vehículo: "; break;
            }
            return buf;
        }
        private static string TxtObservacoes()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Commenti: "; break;
                case "PTBR": buf = "Observações: "; break;
                case "EN": buf = "Comments: "; break;
                case "ES": buf = "Comentarios: "; break;
            }
            return buf;
        }
        private static string TxtTecnicoResponsavel()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Tecnico responsabile: "; break;
                case "PTBR": buf = "Técnico responsavel: "; break;
                case "EN": buf = "Responsible Technician: "; break;
                case "ES": buf = "Técnico Responsable: "; break;
            }
            return buf;
        }
        private static string TxtSerialEquipamento()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Equipaggiamento seriale: "; break;
                case "PTBR": buf = "Serial Equipamento: "; break;
                case "EN": buf = "Serial Equipment: "; break;
                case "ES": buf = "Equipo de Serie: "; break;
            }
            return buf;
        }
        private static string TxtOrdemServico()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Ordine di servizio: "; break;
                case "PTBR": buf = "Ordem de serviço: "; break;
                case "EN": buf = "Order of Service: "; break;
                case "ES": buf = "Orden de servicio: "; break;
            }
            return buf;
        }
        private static string TxtBombaTestada()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Pompa testata: "; break;
                case "PTBR": buf = "Bomba Testada: "; break;
                case "EN": buf = "Pump Tested: "; break;
                case "ES": buf = "Bomba probada: "; break;
            }
            return buf;
        }
        private static string TxtNumPeca()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Numero pezzo: "; break;
                case "PTBR": buf = "Numero da peça: "; break;
                case "EN": buf = "Piece number: "; break;
                case "ES": buf = "Número de pieza: "; break;
            }
            return buf;
        }
        /// <summary>
        /// IT and PTBR share the same word here, so both produce the same date label.
        /// </summary>
        private static string TxtData()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Data: "; break;
                case "PTBR": buf = "Data: "; break;
                case "EN": buf = "Date: "; break;
                case "ES": buf = "Fecha: "; break;
            }
            return buf;
        }
        private static string TxtInicioTeste()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Inizio prova: "; break;
                case "PTBR": buf = "Início do teste: "; break;
                case "EN": buf = "Test start: "; break;
                case "ES": buf = "Inicio de prueba: "; break;
            }
            return buf;
        }
        /// <summary>
        /// The EN text has a space before the colon, unlike the other languages.
        /// </summary>
        private static string TxtFimTeste()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Fine della prova: "; break;
                case "PTBR": buf = "Fim do teste: "; break;
                case "EN": buf = "End of test : "; break;
                case "ES": buf = "Fin de Prueba: "; break;
            }
            return buf;
        }
        /// <summary>
        /// For IT, EN and ES this returns the same text as TxtTableTests. Only PTBR uses a longer
        /// heading.
        /// </summary>
        private static string TxtTestesRealizados()
        {
            string buf = "";
            switch (ActualLanguage)
            {
                case "IT": buf = "Prove"; break;
                case "PTBR": buf = "Testes Realizados"; break;
                case "EN": buf = "Tests"; break;
                case "ES": buf = "Pruebas"; break;
            }
            return buf;
        }
    }
}
