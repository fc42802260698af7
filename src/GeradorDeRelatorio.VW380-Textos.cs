/*
 * Builds a pump test report as a PDF, localized to one of four languages, and saves it under a
 * folder on drive C. GerarRelatorio calls GetLanguage first, then picks a document builder from
 * the system name. It renders the MigraDoc document with PdfDocumentRenderer, saves it to a path
 * made from the service order and the current time, and finally reopens that file with PdfSharp in
 * AddWM to draw a frame and a background image on the first page. The VW380 builder reads the
 * instance Rel_* fields, the approval flags and the public central flags, so those must be set
 * before GerarRelatorio runs. Every Txt label depends on the shared static ActualLanguage.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Drawing;
using System.Numerics;
using Document = MigraDoc.DocumentObjectModel.Document;
using Paragraph = MigraDoc.DocumentObjectModel.Paragraph;

namespace PumpConection
{
    internal partial class GeradorDeRelatorio
    {
        /// <summary>
        /// Lays out the VW380 report top to bottom: title, vehicle data, test data, a five-column
        /// results table, a signature line and a logo. Values come from the Rel_* strings and test
        /// flags at call time, so the returned document is a snapshot of the current state.
        /// </summary>
        private Document CreateDocumentVW380()
        {
            // A fresh Document on each call, so nothing carries over between reports.
            Document document = new Document();

            Section section = document.AddSection();

            // A4 here also fixes the sizes AddWM assumes when it draws its frame in points
            // afterwards.
            section.PageSetup.PageFormat = PageFormat.A4;

            // This first paragraph is left empty and only adds a blank line above the title.
            Paragraph paragraph = section.AddParagraph();

            // Changing the Normal style sets the font for every paragraph and table cell that
            // doesn't override it, including paragraphs already added, because styles are resolved
            // when the document renders.
            Style style = document.Styles["Normal"];

            ////fonte
            style.Font.Name = "Arial Unicode MS";


            // Title text from the language switch. If ActualLanguage matches none of the four
            // codes, this and every other Txt label comes out empty and only the appended values
            // remain.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";


            //Relatorio informaçoes do veiculo
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            // Section headings are 16 pt bold with 1 cm above and below. Body lines use 12 pt.
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // The line break sits inside the heading paragraph, so it adds one more empty line
            // under the heading text.
            paragraph.AddLineBreak();
            // Each data line is a label ending in ": " followed directly by the field value. An
            // empty field prints only the label.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            //Relatorio testes realizados
            paragraph = section.AddParagraph(TxtTestesRealizados());
            // Second heading. Its text depends on the language: in PTBR it differs from the table
            // header, while in IT, EN and ES it is the same word as TxtTableTests.
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            // The technician name is used twice in this report: here after the label, and again in
            // the signature block.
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

            // The date is built from separate parts with no zero padding. For example, day 5 of
            // month 3 prints "5/3/" followed by the four-digit year, always in day/month/year
            // order whatever the culture.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Test start comes from a stored string, but the end time below is read from the clock
            // when the report is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Also unpadded: 9 h 5 min 7 s prints "9:5:7". The end time is when this method runs,
            // not when the test finished.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Three breaks in total leave blank space between the last data line and the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            /////Tables/////

            Table table = section.AddTable();

            ////propriedades da tabela
            table.Format.Font.Size = 12;
            // Thin 0.25 borders on every cell. LeftIndent 0 keeps the table flush with the text
            // margin.
            table.Borders.Width = (Unit)0.25;
            table.Rows.LeftIndent = 0;

            // Column widths add up to 4+4+3+3+3 = 17 cm. Each row must fill exactly these five
            // cells, indexed 0 to 4.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column1 = table.AddColumn("4cm");
            column1.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("3cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("3cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("3cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            ////cabeçalho
            Row row = table.AddRow();

            // Header row. "Status", "OBS" and "Com Central ?" are fixed strings, while the other
            // two headers follow the language.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            row.Cells[4].AddParagraph("Com Central ?");


            ////teste e resultado
            string statusEscorvaBomba = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string statusInjetor = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string statusDesempenho = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string statusDosagem = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            // Status per test, in the same order as TestesVW380 (priming, injector, performance,
            // dosing). A test whose Rel_Teste flag is false shows the "not done" text.
            string[] statusTeste = { statusEscorvaBomba, statusInjetor, statusDesempenho, statusDosagem };

            string EscBomb = Rel_TesteEscBom ? (EscBomba ? TxtAprovado() : TxtReprovado()) : "---";
            string Dos = Rel_TesteDosagem ? ((DosagemAprov) ? TxtAprovado() : TxtReprovado()) : "---";
            string Des = Rel_TesteDesemp ? ((DesempenhoAprov) ? TxtAprovado() : TxtReprovado()) : "---";
            // Approval column. The first two rows are always "---". Performance and dosing show
            // approved or failed only when the test ran. For example, Rel_TesteDesemp true with
            // DesempenhoAprov false gives "Reprovado" in PTBR.
            string[] resultTeste = { "---", "---", Des, Dos };

            // Central column, one entry per row in the same order. A test that did not run shows
            // "--" (two dashes, unlike the "---" of the approval column). The injector row never
            // depends on a central flag: it shows "Com ou Sem" whenever that test ran.
            string[] resultCentral = 
            {
                Rel_TesteEscBom ? (EscorvaLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteInjetor ? ("Com ou Sem") : "--",
                Rel_TesteDesemp ? (DesempenhoLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteDosagem ? (DosagemLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--"
            };


            ////popular tabela
            for (int i = 0; i < TestesVW380.Length; i++)
            {
                // The loop runs over TestesVW380.Length but indexes statusTeste, resultTeste and
                // resultCentral with the same i. All four arrays have four entries, and adding a
                // test name without extending the other three would throw
                // IndexOutOfRangeException.
                Row row1 = table.AddRow();
                row1.Cells[0].AddParagraph(TestesVW380[i]);
                row1.Cells[1].AddParagraph(statusTeste[i]);
                row1.Cells[2].AddParagraph(resultTeste[i]);
                // The OBS column is always left blank, so it can be filled in by hand on the
                // printout.
                row1.Cells[3].AddParagraph("");
                row1.Cells[4].AddParagraph(resultCentral[i]);


            }

            // An empty centered paragraph whose three line breaks push the signature line below
            // the table.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();



            // The underscore run is the signature line. The technician name and role are centered
            // directly under it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            // TxtTecnicoResponsavelAssin starts with a comma, so the line reads as the name
            // followed by ", role". If Rel_Nome_Tecnico is empty, it starts with the comma.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is loaded from a fixed absolute path. It is forced to 250 by 100 points
            // whatever its own proportions are, and centered horizontally.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);



            return document;
        }
        /// <summary>
        /// Entry point: produces the report file for the given system name and then stamps it. The
        /// file name is fixed before the document is built, so the order number and timestamp
        /// reflect the moment of the call.
        /// </summary>
        public void GerarRelatorio(string sistema)
        {
            // GetLanguage runs before any document builder, because the Txt labels are read while
            // the document is built, not when it renders.
            GetLanguage();

            // DateTime.Now.ToString() follows the current culture. The replacements turn the
            // separators that Windows forbids or that would split the path into file-name-safe
            // characters: a "day/month/year hour:minute:second" text becomes
            // "day_month_year&hour-minute-second".
            string dataAtual = DateTime.Now.ToString();
            dataAtual = dataAtual.Replace(" ", "&");
            dataAtual = dataAtual.Replace("/", "_");
            dataAtual = dataAtual.Replace(":", "-");
            string ordem = Rel_Ordem;
            // The "&" separates the order number from the timestamp. For an order "OS12", the name
            // starts "RelatorioPumpConection_OS12&".
            ordem = ordem + "&";
            string caminho = "C:/Hybrid/Relatorios/RelatorioPumpConection_" + ordem + dataAtual + ".pdf";

            // This default document is what renders when sistema matches none of the cases below.
            // For a matching case it is replaced by that builder's result.
            var document = CreateDocument();

            switch (sistema)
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
                case "Denox6HD":
                    document = CreateDocumentDenox6HD();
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
                case "Denox11DAF":
                    document = CreateDocumentDenox11DAF();
                    break;
            }


            // Colors in the document are written as CMYK in the PDF.
            document.UseCmykColor = true;

            // Text is always rendered as Unicode.
            PdfDocumentRenderer renderer = new PdfDocumentRenderer();

            // The renderer needs its Document assigned before RenderDocument. PdfDocument is only
            // populated after rendering, so Save must come after it.
            renderer.Document = document;

            renderer.RenderDocument();


            // Writes the file, overwriting any file already at the same path.
            renderer.PdfDocument.Save(caminho);
            // AddWM reopens the file just saved, so it has to run after Save. It then rewrites the
            // file in place.
            AddWM(caminho);


        }

        /// <summary>
        /// Opens the saved PDF, draws a navy frame and a background image on page 0 only, and saves
        /// it back to the same path. Other pages are left unchanged.
        /// </summary>
        private void AddWM(string fileLocation)
        {
            PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(fileLocation);

            int pageCount = doc.Pages.Count;
            // Only the first page is fetched, so multi-page reports get the frame and image on
            // page 1 alone.
            PdfPage page = doc.Pages[0];
            // The XGraphics draws onto the existing page content, so the frame and image are added
            // to the rendered report.
            XGraphics gfx = XGraphics.FromPdfPage(page);

            //abre a imagem
            XImage image = XImage.FromFile("C:/Hybrid/Data/logoBG20.png");

            // PointWidth and PointHeight give the image's own size in points, so it is drawn at
            // its natural size without scaling.
            double imagemWidth = image.PointWidth;
            double imagemHeight = image.PointHeight;

            double xPosition = 60.0;
            double yPosition = 250.0;

            // Pen width is Math.PI, about 3.14 points.
            XPen pen = new XPen(XColors.Navy, Math.PI);

            // A4 is about 595 by 842 points, so a 575 by 820 rectangle at (10,10) leaves 10 points
            // on the left, top and right, and 12 at the bottom.
            gfx.DrawRectangle(pen, 10, 10, 575, 820);
            //desenha a imagem
            XRect rect = new XRect(xPosition, yPosition, imagemWidth, imagemHeight); //aqui envia as coordenadas
            // Placed with its top-left corner at (60, 250) points from the top-left of the page.
            gfx.DrawImage(image, rect);

            // Saving to fileLocation overwrites the PDF that was just opened from that same path.
            doc.Save(fileLocation);
        }

        /// <summary>
        /// Static, so one language value is shared by all instances. It starts empty, and every Txt
        /// method returns "" until it holds "IT", "PTBR", "EN" or "ES".
        /// </summary>
        private static string ActualLanguage = "";
        /// <summary>
        /// Report title by language. Like every Txt method below, an unknown code falls through the
        /// switch and returns "".
        /// </summary>
        private static string TxtTitleRelatorio()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Rapporto";
                    break;
                case "PTBR":
                    txt = "Relatório";
                    break;
                case "EN":
                    txt = "Report";
                    break;
                case "ES":
                    txt = "Reporte";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Status text for a test whose flag is set, used in the Status column.
        /// </summary>
        private static string TxtRealizado()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Compiuto";
                    break;
                case "PTBR":
                    txt = "Realizado";
                    break;
                case "EN":
                    txt = "Accomplished";
                    break;
                case "ES":
                    txt = "Logrado";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Status text for a test whose flag is false.
        /// </summary>
        private static string TxtNaoRealizado()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Non realizzato";
                    break;
                case "PTBR":
                    txt = "Não Realizado";
                    break;
                case "EN":
                    txt = "Unrealized";
                    break;
                case "ES":
                    txt = "No realizado";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Approval text. EN and ES both return "Ok", not a translated word.
        /// </summary>
        private static string TxtAprovado()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Approvato";
                    break;
                case "PTBR":
                    txt = "Aprovado";
                    break;
                case "EN":
                    txt = "Ok";
                    break;
                case "ES":
                    txt = "Ok";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Failed-approval text, used when the test ran but its approval flag is false.
        /// </summary>
        private static string TxtReprovado()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Non approvato";
                    break;
                case "PTBR":
                    txt = "Reprovado";
                    break;
                case "EN":
                    txt = "Disapproved";
                    break;
                case "ES":
                    txt = "Desaprobado";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Role suffix appended after the technician name under the signature line, so it begins
        /// with ", ". The EN and ES versions also end with a space.
        /// </summary>
        private static string TxtTecnicoResponsavelAssin()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = ", tecnico responsabile";
                    break;
                case "PTBR":
                    txt = ", Técnico responsavel";
                    break;
                case "EN":
                    txt = ", responsible technician ";
                    break;
                case "ES":
                    txt = ", técnico responsable ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Header of the first table column, over the test names.
        /// </summary>
        private static string TxtTableTests()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Prove";
                    break;
                case "PTBR":
                    txt = "Testes";
                    break;
                case "EN":
                    txt = "Tests";
                    break;
                case "ES":
                    txt = "Pruebas";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Header of the approval column, which holds TxtAprovado, TxtReprovado or "---".
        /// </summary>
        private static string TxtTableAprovacao()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Approvazione";
                    break;
                case "PTBR":
                    txt = "Aprovação";
                    break;
                case "EN":
                    txt = "Approval";
                    break;
                case "ES":
                    txt = "Aprobación";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Heading of the vehicle section.
        /// </summary>
        private static string TxtTitleInfoVei()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Informazioni sul veicolo";
                    break;
                case "PTBR":
                    txt = "Informações do veículo";
                    break;
                case "EN":
                    txt = "Vehicle Information";
                    break;
                case "ES":
                    txt = "Información del vehículo";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Like the other data labels, it ends in ": " because the value is concatenated right
        /// after it.
        /// </summary>
        private static string TxtNomeCliente()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Nome del cliente: ";
                    break;
                case "PTBR":
                    txt = "Nome do cliente: ";
                    break;
                case "EN":
                    txt = "Client name: ";
                    break;
                case "ES":
                    txt = "Nombre del cliente: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Placa.
        /// </summary>
        private static string TxtPlacaVeiculo()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Targa del veicolo: ";
                    break;
                case "PTBR":
                    txt = "Placa do veículo: ";
                    break;
                case "EN":
                    txt = "Vehicle Plate: ";
                    break;
                case "ES":
                    txt = "Matrícula del vehículo: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_FalhaAlegada in the vehicle section.
        /// </summary>
        private static string TxtObservacoes()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Commenti: ";
                    break;
                case "PTBR":
                    txt = "Observações: ";
                    break;
                case "EN":
                    txt = "Comments: ";
                    break;
                case "ES":
                    txt = "Comentarios: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Nome_Tecnico. Unlike TxtTecnicoResponsavelAssin, it is a prefix, not a
        /// suffix.
        /// </summary>
        private static string TxtTecnicoResponsavel()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Tecnico responsabile: ";
                    break;
                case "PTBR":
                    txt = "Técnico responsavel: ";
                    break;
                case "EN":
                    txt = "Responsible Technician: ";
                    break;
                case "ES":
                    txt = "Técnico Responsable: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Serial.
        /// </summary>
        private static string TxtSerialEquipamento()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Equipaggiamento seriale: ";
                    break;
                case "PTBR":
                    txt = "Serial Equipamento: ";
                    break;
                case "EN":
                    txt = "Serial Equipment: ";
                    break;
                case "ES":
                    txt = "Equipo de Serie: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Ordem, the same value that goes into the file name.
        /// </summary>
        private static string TxtOrdemServico()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Ordine di servizio: ";
                    break;
                case "PTBR":
                    txt = "Ordem de serviço: ";
                    break;
                case "EN":
                    txt = "Order of Service: ";
                    break;
                case "ES":
                    txt = "Orden de servicio: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Bomba.
        /// </summary>
        private static string TxtBombaTestada()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Pompa testata: ";
                    break;
                case "PTBR":
                    txt = "Bomba Testada: ";
                    break;
                case "EN":
                    txt = "Pump Tested: ";
                    break;
                case "ES":
                    txt = "Bomba probada: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before Rel_Peca.
        /// </summary>
        private static string TxtNumPeca()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Numero pezzo: ";
                    break;
                case "PTBR":
                    txt = "Numero da peça: ";
                    break;
                case "EN":
                    txt = "Piece number: ";
                    break;
                case "ES":
                    txt = "Número de pieza: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before the day/month/year built from the clock. IT and PTBR share "Data: ".
        /// </summary>
        private static string TxtData()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Data: ";
                    break;
                case "PTBR":
                    txt = "Data: ";
                    break;
                case "EN":
                    txt = "Date: ";
                    break;
                case "ES":
                    txt = "Fecha: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before the stored Rel_InicioTeste string.
        /// </summary>
        private static string TxtInicioTeste()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Inizio prova: ";
                    break;
                case "PTBR":
                    txt = "Início do teste: ";
                    break;
                case "EN":
                    txt = "Test start: ";
                    break;
                case "ES":
                    txt = "Inicio de prueba: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Label before the clock time read at report build. The EN text has a space before the
        /// colon.
        /// </summary>
        private static string TxtFimTeste()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Fine della prova: ";
                    break;
                case "PTBR":
                    txt = "Fim do teste: ";
                    break;
                case "EN":
                    txt = "End of test : ";
                    break;
                case "ES":
                    txt = "Fin de Prueba: ";
                    break;
            }

            return txt;
        }
        /// <summary>
        /// Heading of the test section. Only PTBR says "tests performed". The other languages reuse
        /// the plain word for tests.
        /// </summary>
        private static string TxtTestesRealizados()
        {
            string txt = "";
            switch (ActualLanguage)
            {
                case "IT":
                    txt = "Prove";
                    break;
                case "PTBR":
                    txt = "Testes Realizados";
                    break;
                case "EN":
                    txt = "Tests";
                    break;
                case "ES":
                    txt = "Pruebas";
                    break;
            }

            return txt;
        }

        /// <summary>
        /// Report text fields. Each starts as "" and is appended as-is after its label, so an unset
        /// field prints only the label.
        /// </summary>
        private string Rel_Nome_Cliente = "";

        private string Rel_Bomba = "";

        private string Rel_Nome_Tecnico = "";

        private string Rel_FalhaAlegada = "";

        private string Rel_InicioTeste = "";

        private string Rel_Ordem = "";

        private string Rel_Placa = "";

        private string Rel_Peca = "";

        private string Rel_Serial = "";

        /// <summary>
        /// Approval results read by the report builders. They start false, so a test that ran
        /// without setting its flag shows as failed.
        /// </summary>
        private bool CircArAprov = false;

        private bool DosagemAprov = false;

        private bool DosagemAprovFH4 = false;

        private bool DesempenhoAprov = false;

        private bool CheckCircuito = false;

        private bool EscBomba = false;

        private bool VarPress = false;

        private bool Dosagem12VAprov = false;

        private bool Dosagem24VAprov = false;

        private bool CheckCircAprov = false;

        private bool IdentifMotor = false;

        /// <summary>
        /// Which tests ran. A false flag makes the VW380 row show the not-done status and dashes in
        /// the approval and central columns.
        /// </summary>
        private bool Rel_TesteIdent = false;

        private bool Rel_TesteIdentMotor = false;

        private bool Rel_TesteFalhas = false;

        private bool Rel_TesteSensores = false;

        private bool Rel_TesteCircAr = false;

        private bool Rel_TesteEscSist = false;

        private bool Rel_TesteEscBom = false;

        private bool Rel_TesteDesemp = false;

        private bool Rel_TesteDrenagem = false;

        private bool Rel_TesteDosagem = false;

        private bool Rel_TestePreparacao = false;

        private bool Rel_TesteInjetor = false;

        private bool Rel_TesteValvAr = false;

        private bool Rel_TesteBomba = false;

        private bool Rel_TesteVarPress = false;
        private bool Rel_TestePurga = false;
        private bool Rel_TesteDosagemFH4 = false;
        private bool Rel_TesteValv4x2 = false;
        private bool Rel_TesteDosagem12V = false;
        private bool Rel_TesteDosagem24V = false;
        private bool Rel_CheckCircuito = false;

        /// <summary>
        /// Test-name arrays are field initializers, so the Traducao.Termos texts are fetched once,
        /// when the object is built. Later changes to ActualLanguage do not re-translate them.
        /// </summary>
        private string[] testesDENOC11IXRANO = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.Sensores(), Traducao.Termos.CircuitoAr(), Traducao.Termos.EscorvaSistema(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Drenagem(), Traducao.Termos.Dosagem() };
        private string[] testesDENOC11DAF = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.Sensores(), Traducao.Termos.Injetor(), Traducao.Termos.CircuitoAr(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Drenagem(), Traducao.Termos.Dosagem() };
        private string[] TestesMF2 = { Traducao.Termos.IdentificacaoBomba(), Traducao.Termos.Falhas(), Traducao.Termos.PreparacaoDoSistema(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() };
        private string[] TestesEmitec = { Traducao.Termos.ValvulaDeAr(), Traducao.Termos.Bomba(), Traducao.Termos.Dosagem() };
        private string[] TestesBluetec = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Bomba(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem() };
        private string[] TestesDenox21Iveco = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores() };
        private string[] TestesDenox21Volvo = { Traducao.Termos.Identificacao(), Traducao.Termos.Falhas(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.Purga() };
        private string[] TestesDenox22 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.IdentificacaoMotor(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() };
        private string[] TestesDenox22FH4 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.IdentificacaoMotor(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() + " FH4" };
        private string[] TestesDenox22Meteor = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.IdentificacaoMotor(), Traducao.Termos.Desempenho(), Traducao.Termos.VariacaoPressao(), Traducao.Termos.Injetor(), Traducao.Termos.Valvula4x2(), Traducao.Termos.Dosagem() };
        private string[] TestesTenneco = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Bomba(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem() + " 12V", Traducao.Termos.Dosagem() + " 24V" };
        private string[] TestesDenox51 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Desempenho(), Traducao.Termos.Injetor(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores() };
        private string[] TestesLorvenia2 = { Traducao.Termos.Identificacao(), Traducao.Termos.Falhas(), Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem(), Traducao.Termos.Sensores(), "Check Circuito" };
        private string[] TestesBradetoFase3 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() };
        /// <summary>
        /// Row order here must match statusTeste, resultTeste and resultCentral in
        /// CreateDocumentVW380: priming, injector, performance, dosing.
        /// </summary>
        private string[] TestesVW380 = { Traducao.Termos.EscorvaBomba(), Traducao.Termos.Injetor(), Traducao.Termos.Desempenho(), Traducao.Termos.Dosagem() };



        /// <summary>
        /// Public flags that choose "Com Central" or "Sem Central" for the VW380 performance,
        /// dosing and priming rows. The injector row reads none of them and always shows "Com ou
        /// Sem" when that test ran.
        /// </summary>
        public bool DesempenhoLorvenia2CSCentral = false;
        public bool DosagemLorvenia2CSCentral = false;
        public bool EscorvaLorvenia2CSCentral = false;
        public bool InjetorLorvenia2CSCentral = false;
    }
}
