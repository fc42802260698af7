/*
 * Builds the PumpTester PDF report in two stages. MigraDoc lays out a fixed sequence of pages from
 * dadosRelatorio, and PdfSharp then reopens the saved file several times to draw what the layout
 * does not hold. GerarRelatorio renders and saves the document, and each Add method then opens the
 * same file, draws on one page or on every page, and saves it again before the next one runs. The
 * overlays find their pages by fixed index, so they rely on the cover, photo page, results page
 * and extra-parameters page being pages 0 to 3. Any failure after the first save makes
 * GerarRelatorio return false.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.IO;

namespace PumpConection
{
    class GeradorRelatorioDenox22Completo
    {

        /// <summary>
        /// Report input, read by CreateDocument and by every overlay method, so it must be filled
        /// in before GerarRelatorio is called.
        /// </summary>
        public DadosRelatorio dadosRelatorio = new DadosRelatorio();


        /// <summary>
        /// Source of the localized labels; the only constructor sets it to PTBRTexts.
        /// </summary>
        private RootTexts Textos;

        public GeradorRelatorioDenox22Completo()
        {
            Textos = new PTBRTexts();
        }


        /// <summary>
        /// Returns true only when saving and all five overlay passes finish. An exception inside
        /// the try makes it return false, though a partly overlaid file may already be on disk.
        /// CreateDocument and RenderDocument run outside the try, so their exceptions reach the
        /// caller.
        /// </summary>
        public bool GerarRelatorio()
        {

            bool retorno = false;

            // The timestamp comes from DateTime.Now.ToString(), so its shape follows the current
            // culture. With a dd/MM/yyyy HH:mm:ss culture, spaces become "&", slashes "_" and
            // colons "-", giving dd_MM_yyyy&HH-mm-ss. An Ordem of 123 then yields a name ending in
            // "_123&dd_MM_yyyy&HH-mm-ss.pdf".
            string TimeClean = DateTime.Now.ToString();
            TimeClean = TimeClean.Replace(" ", "&");
            TimeClean = TimeClean.Replace("/", "_");
            TimeClean = TimeClean.Replace(":", "-");
            string tooForCleanShit = dadosRelatorio.Ordem;
            tooForCleanShit += "&";
            string fileLocation = "C:/Hybrid/RelatoriosPumpTester/RelatorioPUMPTESTERFPT_" + tooForCleanShit +
                 TimeClean + ".pdf";

            MigraDoc.DocumentObjectModel.Document doc = CreateDocument();
            doc.UseCmykColor = true;
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer();
            pdfRenderer.Document = doc;
            pdfRenderer.RenderDocument();
            try
            {
                // The file must exist on disk before the overlays run, because each one reopens it
                // by path with PdfReader.Open.
                pdfRenderer.PdfDocument.Save(fileLocation);

                // Order matters where two passes touch the same page. AddAss draws the signature
                // image on page 2 before AddUltimo prints its text there, so the text lies on top.
                // AddWM's watermark goes over the charts on page 3 but under the photos, which are
                // added last.
                AddGraph(fileLocation);
                AddWM(fileLocation);
                AddAss(fileLocation);
                AddUltimo(fileLocation);
                AddPictures(fileLocation);

                retorno = true;
            }
            catch (Exception e)
            {

            }

            return retorno;
        }


        /// <summary>
        /// Lays out one A4 section split by explicit page breaks: the cover with test data and
        /// conclusion (index 0), the visual inspection heading (index 1), the results table (index
        /// 2) and the extra-parameters heading (index 3). If the annotations or the table run past
        /// one page, later content shifts down and the overlays' fixed indexes land on other pages.
        /// </summary>
        public MigraDoc.DocumentObjectModel.Document CreateDocument()
        {
            var document = new MigraDoc.DocumentObjectModel.Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            // This first paragraph stays empty and only puts a blank line above the title; the
            // variable is then reused for every later paragraph.
            Paragraph paragraph = section.AddParagraph();
            // Normal is the base style, so this font name reaches every paragraph and the table
            // that do not set their own.
            Style style = document.Styles["Normal"];

            style.Font.Name = "Arial Unicode MS";

            paragraph = section.AddParagraph(Textos.Relatorio() + " PumpTester");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = 0;
            paragraph.Format.SpaceAfter = 0;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            paragraph = section.AddParagraph("Sistema testado " + dadosRelatorio.Sistema_Testado);
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(Textos.Dadosteste());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();




            paragraph = section.AddParagraph(Textos.SerialEquipamento() + dadosRelatorio.SerialPump);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();



            paragraph = section.AddParagraph(Textos.OrdemServiço() + dadosRelatorio.Ordem);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();



            paragraph = section.AddParagraph(Textos.NumeroSerialPeça() + dadosRelatorio.Peca);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            paragraph = section.AddParagraph("PartNumber Injetor: " + dadosRelatorio.Numero_Bico);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            paragraph = section.AddParagraph("Chassi: " + dadosRelatorio.Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();






            //Conslusão/apontamentos
            paragraph.Format.Font.Size = 12;
            // These two steps still act on the Chassi paragraph, adding a trailing line break
            // before the Conclusão heading.
            paragraph.AddLineBreak();
            paragraph = section.AddParagraph("Conclusão");
            paragraph.Format.Font.Size = 24;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Each annotation becomes its own centered 12 pt paragraph. An empty list leaves the
            // heading alone, while a null Anotacoes throws.
            foreach (string i in dadosRelatorio.Anotacoes)
            {
                paragraph = section.AddParagraph(i);
                paragraph.Format.Font.Size = 12;
                paragraph.Format.Alignment = ParagraphAlignment.Center;
            }

            // Ends page 0, so the visual inspection heading opens page 1.
            section.AddPageBreak();




            //Inspeção visual
            paragraph = section.AddParagraph("Inspeção Visual / Estado de recebimento da peça");
            paragraph.Format.Font.Size = 24;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;

            // The photo page holds only its heading; AddPictures later draws the images there at
            // absolute positions.
            section.AddPageBreak();




            //tabela Dados obtidos durante o teste
            paragraph = section.AddParagraph(Textos.DadosObtidosTeste());
            paragraph.Format.Font.Size = 24;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // Five centered columns totalling 15 cm: test, realization, parameter, value and
            // approval.
            Table table = section.AddTable();
            table.Format.Font.Size = 10;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("3cm");
            column.Format.Alignment = ParagraphAlignment.Center;
            Column column2 = table.AddColumn("2cm");
            column2.Format.Alignment = ParagraphAlignment.Center;
            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Center;
            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Center;
            Column column5 = table.AddColumn("2cm");
            column5.Format.Alignment = ParagraphAlignment.Center;

            Row row = table.AddRow();
            row.Cells[0].AddParagraph(Textos.Teste());
            row.Cells[1].AddParagraph("Realização");
            row.Cells[2].AddParagraph("Parametro");
            row.Cells[3].AddParagraph("Valor");
            row.Cells[4].AddParagraph(Textos.Aprovação());


            // The row count follows GetAprovacao(), so the other four arrays need at least that
            // many entries or indexing throws. Each getter is called again for every cell.
            for (int i = 0; i < dadosRelatorio.Resultados.GetAprovacao().Length; i++)
            {
                Row row2 = table.AddRow();
                row2.Cells[0].AddParagraph(dadosRelatorio.Resultados.GetTestes()[i]);
                row2.Cells[1].AddParagraph(dadosRelatorio.Resultados.GetRealizacao()[i]);
                row2.Cells[2].AddParagraph(dadosRelatorio.Resultados.GetParametros()[i]);
                // A null value prints "N/A" rather than leaving the cell empty.
                row2.Cells[3].AddParagraph(dadosRelatorio.Resultados.GetValores()[i] == null ? "N/A" : dadosRelatorio.Resultados.GetValores()[i]);
                row2.Cells[4].AddParagraph(dadosRelatorio.Resultados.GetAprovacao()[i]);
            }






            // An empty 14 pt paragraph with 1 cm before it acts as a spacer under the table.
            // AddUltimo later prints the closing block near the bottom of this page.
            paragraph = section.AddParagraph("");
            paragraph.Format.Font.Size = 14;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.AddLineBreak();






            //Parametros adicionais
            section.AddPageBreak();
            // Opens page 3, where AddGraph draws both charts below this heading.
            paragraph = section.AddParagraph("Parâmetros adicionais");
            paragraph.Format.Font.Size = 24;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;


            return document;
        }

        /// <summary>
        /// For every page, draws the dark red frame, the background image, a date-time code at the
        /// bottom left and the page number at the bottom right.
        /// </summary>
        private void AddWM(string fileLocation)
        {
            PdfDocument doc = PdfReader.Open(fileLocation);
            int l = doc.Pages.Count;
            for (int i = 0; i < l; i++)
            {
                PdfPage page = doc.Pages[i];
                XGraphics gfx = XGraphics.FromPdfPage(page);
                // The image is loaded again for each page from a fixed path. A missing file
                // throws, which makes GerarRelatorio return false.
                XImage img = XImage.FromFile("C:/Hybrid/Data/fundoNORLELIO3.png");

                // Dividing by 0.75 enlarges the image by a third, so a 300 pt wide image is drawn
                // 400 pt wide, with its top-left corner at (40, 250).
                double width = img.PointWidth / 0.75;
                double height = img.PointHeight / 0.75;
                double x = 40;
                double y = 250;

                XPen pen = new XPen(XColors.DarkRed, Math.PI);
                // On A4 (595 by 842 points) the frame leaves 10 points at the left, top and right
                // and 12 at the bottom.
                gfx.DrawRectangle(pen, 10, 10, 575, 820);

                XRect rect = new XRect(x, y, width, height);
                gfx.DrawImage(img, rect);

                XFont font = new XFont("Arial", 9, XFontStyleEx.Bold);

                // Spaces, slashes and colons are removed from Data and Hora_Inicio before they are
                // joined, so "dd/MM/yyyy" plus "HH:mm" becomes "ddMMyyyyHHmm".
                gfx.DrawString((dadosRelatorio.Data.Replace(" ", "").Replace("/", "").Replace(":", "")) + (dadosRelatorio.Hora_Inicio.Replace(" ", "").Replace("/", "").Replace(":", "")), font, XBrushes.Black, 50, 825);

                // Page numbers start at 1 while the loop index starts at 0.
                gfx.DrawString((i + 1).ToString(), font, XBrushes.Black, 550, 825);
            }
            doc.Save(fileLocation);
        }






        /// <summary>
        /// Prints the closing block on page 2 in two columns, with baselines at y 725 and 750.
        /// Technician name and location go at x 80; date and a blank signature line go at x 350.
        /// </summary>
        private void AddUltimo(string fileLocation)
        {

            PdfDocument doc = PdfReader.Open(fileLocation);
            PdfPage page = doc.Pages[2];
            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont font = new XFont("Arial", 10, XFontStyleEx.Regular);





            gfx.DrawString(("Local: " + dadosRelatorio.Local), font, XBrushes.Black, 80, 750);
            gfx.DrawString(("Data: " + dadosRelatorio.Data), font, XBrushes.Black, 350, 725);
            gfx.DrawString(("Nome Técnico: " + dadosRelatorio.Nome_Tecnico), font, XBrushes.Black, 80, 725);
            gfx.DrawString(("Assinatura:_________________"), font, XBrushes.Black, 350, 750);



            doc.Save(fileLocation);
        }





        /// <summary>
        /// Places each photo on page 1 in a two-column grid, scaled by the divisor from ajustImg.
        /// </summary>
        private void AddPictures(string fileLocation)
        {

            string[] pictureFiles = dadosRelatorio.Fotos;
            PdfDocument doc = PdfReader.Open(fileLocation);
            PdfPage page = doc.Pages[1];
            XGraphics gfx = XGraphics.FromPdfPage(page);

            for (int i = 0; i < pictureFiles.Length; i++)
            {
                // A missing file is skipped but keeps its slot, since the position comes from the
                // array index. Photo 2 still lands at the left of the second row even if photo 1
                // is absent.
                if (!File.Exists(pictureFiles[i])) continue;
                int pos = i;
                XImage img = XImage.FromFile(pictureFiles[i]);
                double resize = ajustImg(img);

                double x = PositionX(pos);
                double y = PositionY(pos);
                // Both sides use the same divisor, so proportions are kept.
                double width = img.PointWidth / resize;
                double height = img.PointHeight / resize;
                XRect rect = new XRect(x, y, width, height);
                gfx.DrawImage(img, rect);
            }
            doc.Save(fileLocation);
        }




        /// <summary>
        /// Draws the reference chart and the test chart on page 3, each stretched to 600 by 219
        /// points, and captions them.
        /// </summary>
        private void AddGraph(string fileLocation)
        {
            string[] pictureFiles = { "C:\\Hybrid\\Data\\myChartRef.png", "C:\\Hybrid\\mychart.png" };
            PdfDocument doc = PdfReader.Open(fileLocation);
            PdfPage page = doc.Pages[3];
            XGraphics gfx = XGraphics.FromPdfPage(page);
            XFont font;
            for (int i = 0; i < pictureFiles.Length; i++)
            {
                // A missing chart leaves its area blank, but both captions are still drawn.
                if (!File.Exists(pictureFiles[i])) continue;

                XImage img = XImage.FromFile(pictureFiles[i]);

                double width = 600;
                double height = 219;

                // With PositionYGRAPH, the first chart spans y 100 to 319 and the second 360 to
                // 579. The captions at 319 and 600 sit just under each chart.
                XRect rect = new XRect(0, PositionYGRAPH(i), width, height);
                gfx.DrawImage(img, rect);
            }

            font = new XFont("Arial", 9, XFontStyleEx.Bold);
            gfx.DrawString(("Gráfico de referência"), font, XBrushes.Black, 250, 319);
            gfx.DrawString(("Gráfico obtido no teste"), font, XBrushes.Black, 250, 600);

            doc.Save(fileLocation);
        }
        /// <summary>
        /// Even indexes go to the left column at x 100 and odd ones to the right column at x 350.
        /// </summary>
        static double PositionX(int pos)
        {
            //par esquerda impar direita
            double x;
            x = (pos % 2 == 0) ? 100 : 350;
            return x;
        }



        /// <summary>
        /// Two photos share a row: the index is rounded down to even and halved to get the row
        /// number. Rows start at y 150 and are 210 points apart, so index 3 gives row 1 and y 360.
        /// </summary>
        static double PositionY(int pos)
        {
            if (pos % 2 != 0) pos--;
            pos /= 2;
            // pula 210 a cada iteração
            //pula 150 caso inicio
            return (150 + (pos * 210));
        }



        /// <summary>
        /// Returns the divisor for both sides of a photo. It is 1 when neither value exceeds 150;
        /// otherwise it is the width over 150 when the width is too large, else the height value
        /// over 150. A 300-point-wide image gives 2. Only one side decides, so when the width is
        /// over the limit the height is not checked.
        /// </summary>
        static double ajustImg(XImage img)
        {
            double maxWidth = 150;
            double maxHEIGHT = 150;
            double returner = 1;
            double width = img.PointWidth;//pointWidth
            double height = img.PixelHeight;
            bool widthbigger = (width > maxWidth);
            bool heightbigger = (height > maxHEIGHT);
            if (!heightbigger && !widthbigger) return returner;
            if (widthbigger) returner = (width / maxWidth);
            else returner = height / maxHEIGHT;
            return returner;

        }



        /// <summary>
        /// Returns the top edge for chart i: 100 for the first and 360 for the second, 260 points
        /// apart so the 219-point-tall charts do not overlap.
        /// </summary>
        static double PositionYGRAPH(int pos)
        {

            return (100 + (pos * 260));

        }


        /// <summary>
        /// The literal string "NULL" in Assinatura means there is no signature. The image goes on
        /// page 2, where the "Assinatura" line is printed.
        /// </summary>
        private void AddAss(string fileLocation)
        {

            //verificar se o campo é vazio
            if (dadosRelatorio.Assinatura == "NULL") return;
            // A path that does not exist also leaves the page without a signature, and
            // GerarRelatorio still succeeds.
            if (!File.Exists(dadosRelatorio.Assinatura)) return;



            PdfDocument doc = PdfReader.Open(fileLocation);
            PdfPage page = doc.Pages[2];
            XGraphics gfx = XGraphics.FromPdfPage(page);
            XImage img = XImage.FromFile(dadosRelatorio.Assinatura);


            // A signature wider than 100px is scaled to 100 wide, keeping its proportions.
            double width = MigraDoc.DocumentObjectModel.Unit.FromPoint((img.PixelWidth > 100) ? img.PixelWidth / (img.PixelWidth / 100.0) : img.PixelWidth);
            double height = MigraDoc.DocumentObjectModel.Unit.FromPoint((img.PixelWidth > 100) ? img.PixelHeight / (img.PixelWidth / 100.0) : img.PixelHeight);

            // A top-left corner at (390, 730) places the image over the signature line that
            // AddUltimo prints at (350, 750) afterwards.
            double x = 390;
            double y = 730;

            XPen pen = new XPen(XColors.DarkRed, Math.PI);
            gfx.DrawRectangle(pen, 10, 10, 575, 820);

            XRect rect = new XRect(x, y, width, height);
            gfx.DrawImage(img, rect);

            doc.Save(fileLocation);
        }


    }
}
