/*
 * Builds, in memory, the MigraDoc document for a pump test report, in two variants that share one
 * A4 layout. Each method lays out, in order: a title, vehicle and client data, test data, a
 * four-column results table, a signature line and a logo. Text comes from the class's Txt* methods
 * and from the Rel_* fields and approval flags of this partial class, all read at call time. Those
 * fields must already hold the finished test's values before either method runs. The two methods
 * differ only in which test-name array drives the table and which flags fill its last row.
 */
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using System;
using Newtonsoft.Json;

using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using System.IO.Ports;
using System.Web;
using PdfSharp.Drawing;

namespace PumpConection
{
    partial class GeradorDeRelatorio
    {
        #region Metodos Relatorio

        /// <summary>
        /// Builds the report for the FH4 variant and returns it unrendered. It writes nothing to
        /// the class's fields, so calling it again builds a fresh, independent document from the
        /// current field values.
        /// </summary>
        private Document CreateDocumentDenox22FH4()
        {

            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;





            // This first paragraph is never filled, so an empty paragraph sits at the top of the
            // page before the title.
            Paragraph paragraph = section.AddParagraph();
            Style style = document.Styles["Normal"];

            // The font is set on the Normal style rather than on each paragraph, so every
            // paragraph and table cell below that sets only a size or weight still uses this font.
            style.Font.Name = "Arial Unicode MS";

            // The title is 32 pt bold with zero spacing, so it sits directly under the empty first
            // paragraph.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section headings use 16 pt bold with 1 cm above and below. The trailing line break
            // adds one more blank line under the heading.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each data line is a localized label with the field value appended. In C#,
            // concatenating a null string yields just the label, so an unset field prints an empty
            // value rather than failing.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Second heading, same style as the first, separating the vehicle data from the test
            // data.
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

            // The date is built from separate Day, Month and Year parts in day/month/year order,
            // with no zero padding. A single-digit day or month prints as one digit, whatever the
            // machine's culture settings.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is printed exactly as stored in Rel_InicioTeste, while the end time
            // below is the clock reading at the moment this document is built.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            // Hour, minute and second are joined without padding, so a time with minute 5 and
            // second 0 shows as "…:5:0".
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;


            // Three extra breaks on the end-time paragraph leave space above the results table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();




            // The border width of 0.25 is taken as points. The four 4 cm columns make a 16 cm
            // table.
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

            // Header row: "Status" and "OBS" are literal, while the other two captions come from
            // localized text.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each status is TxtRealizado() only when its Rel_Teste flag is true. Any other value
            // yields TxtNaoRealizado().
            string status_IdentMotor = Rel_TesteIdentMotor == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Falhas = Rel_TesteFalhas == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Desempenho = Rel_TesteDesemp == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Doasgem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Dosagem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_DosagemFH4 = Rel_TesteDosagemFH4 == true ? TxtRealizado() : TxtNaoRealizado();
            string status_VarPress = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Sensor = Rel_TesteSensores == true ? TxtRealizado() : TxtNaoRealizado();
            string status_CircAr = Rel_TesteCircAr == true ? TxtRealizado() : TxtNaoRealizado();
            string status_EscSist = Rel_TesteEscSist == true ? TxtRealizado() : TxtNaoRealizado();
            string status_EscBom = Rel_TesteEscBom == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Drenagem = Rel_TesteDrenagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Preparacao = Rel_TestePreparacao == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Bomba = Rel_TesteBomba == true ? TxtRealizado() : TxtNaoRealizado();
            string status_ValvAr = Rel_TesteValvAr == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Injetor = Rel_TesteInjetor == true ? TxtRealizado() : TxtNaoRealizado();
            string status_VarPress_1 = Rel_TesteVarPress == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Purga = Rel_TestePurga == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Valv4x2 = Rel_TesteValv4x2 == true ? TxtRealizado() : TxtNaoRealizado();



            // The seven entries are matched to TestesDenox22FH4 by position, so entry i fills the
            // Status cell of test name i. Reordering either array changes which status appears
            // beside which test.
            string[] AtributosSituacao = { status_EscBom, status_IdentMotor, status_Desempenho, status_VarPress_1, status_Injetor, status_Valv4x2, status_DosagemFH4 };

            // Approval is three-way: "---" when the test was not run, otherwise TxtAprovado() or
            // TxtReprovado() depending on the result flag. For example, Rel_TesteDesemp true with
            // DesempenhoAprov false gives TxtReprovado().
            string statusAprov_EscBomba = Rel_TesteEscBom == false ? "---" : EscBomba == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_IdentMotor = Rel_TesteIdentMotor == false ? "---" : IdentifMotor == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_CircAr = Rel_TesteCircAr == false ? "---" : CircArAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_Dosagem = Rel_TesteDosagem == false ? "---" : DosagemAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_Desempenho = Rel_TesteDesemp == false ? "---" : DesempenhoAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_VarPress = Rel_TesteVarPress == false ? "---" : VarPress == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_DosagemFH4 = Rel_TesteDosagemFH4 == false ? "---" : DosagemAprovFH4 == true ? TxtAprovado() : TxtReprovado();


            // Positions 0, 1, 4 and 5 always print "---". Only positions 2, 3 and 6 take computed
            // results, and each lines up with the same index in AtributosSituacao.
            string[] AtributosAprovacao = { "---", "---", statusAprov_Desempenho, statusAprov_VarPress, "---", "---", statusAprov_DosagemFH4 };





            // The loop runs over the test-name array but indexes the two seven-entry arrays.
            // TestesDenox22FH4 must therefore have at most seven names, and any shorter length
            // simply leaves the later entries unprinted. The OBS cell is always left empty for
            // handwritten notes.
            for (int i = 0; i < TestesDenox22FH4.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox22FH4[i]);
                row.Cells[1].AddParagraph(AtributosSituacao[i]);
                row.Cells[2].AddParagraph(AtributosAprovacao[i]);
                row.Cells[3].AddParagraph("");
            }


            // Empty centered paragraph whose three breaks make space between the table and the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Printed underscores form the signature line. The technician's name is centered
            // directly under it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;


            // The name comes first and the localized suffix after it, the reverse of the
            // label-then-value order used in the data lines above.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is loaded from a fixed absolute path and forced to 250 × 100 points. Its
            // on-page size and proportions are therefore the same whatever the source image's own
            // dimensions.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);



            // Only the object model is built here; no PDF rendering happens in this method.
            return document;
        }


        /// <summary>
        /// Builds the Meteor variant with the same layout, spacing, header, signature and logo as
        /// the FH4 method. The table rows come from TestesDenox22Meteor, and the last row's status
        /// and approval are taken from the Rel_TesteDosagem and DosagemAprov flags instead of the
        /// FH4 ones.
        /// </summary>
        private Document CreateDocumentDenox22Meteor()
        {

            Document document = new Document();
            Section section = document.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;





            Paragraph paragraph = section.AddParagraph();
            // As in the FH4 method, setting the Normal style's font governs every element that
            // does not set its own font name.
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

            // Same unpadded day/month/year construction as the FH4 report.
            paragraph = section.AddParagraph(TxtData() + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            // The end time is the current clock at build time, joined without padding.
            paragraph = section.AddParagraph(TxtFimTeste() + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;


            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();




            // Same table geometry as the FH4 report: 0.25-point borders and four 4 cm columns.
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

            // Status strings follow the same rule: TxtRealizado() only for a true flag, otherwise
            // TxtNaoRealizado().
            string status_IdentMotor = Rel_TesteIdentMotor == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Falhas = Rel_TesteFalhas == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Desempenho = Rel_TesteDesemp == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Doasgem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Dosagem = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Dosagem1 = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Sensor = Rel_TesteSensores == true ? TxtRealizado() : TxtNaoRealizado();
            string status_CircAr = Rel_TesteCircAr == true ? TxtRealizado() : TxtNaoRealizado();
            string status_EscSist = Rel_TesteEscSist == true ? TxtRealizado() : TxtNaoRealizado();
            string status_EscBom = Rel_TesteEscBom == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Drenagem = Rel_TesteDrenagem == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Preparacao = Rel_TestePreparacao == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Bomba = Rel_TesteBomba == true ? TxtRealizado() : TxtNaoRealizado();
            string status_ValvAr = Rel_TesteValvAr == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Injetor = Rel_TesteInjetor == true ? TxtRealizado() : TxtNaoRealizado();
            string status_VarPress_1 = Rel_TesteVarPress == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Purga = Rel_TestePurga == true ? TxtRealizado() : TxtNaoRealizado();
            string status_Valv4x2 = Rel_TesteValv4x2 == true ? TxtRealizado() : TxtNaoRealizado();



            // The first six entries match the FH4 table. The seventh, status_Dosagem1, depends on
            // Rel_TesteDosagem.
            string[] AtributosSituacao = { status_EscBom, status_IdentMotor, status_Desempenho, status_VarPress_1, status_Injetor, status_Valv4x2, status_Dosagem1 };

            // Same three-way approval rule: "---" when not run, otherwise approved or rejected by
            // the result flag.
            string statusAprov_EscBomba = Rel_TesteEscBom == false ? "---" : EscBomba == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_IdentMotor = Rel_TesteIdentMotor == false ? "---" : IdentifMotor == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_CircAr = Rel_TesteCircAr == false ? "---" : CircArAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_Dosagem = Rel_TesteDosagem == false ? "---" : DosagemAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_Desempenho = Rel_TesteDesemp == false ? "---" : DesempenhoAprov == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_VarPress = Rel_TesteVarPress == false ? "---" : VarPress == true ? TxtAprovado() : TxtReprovado();
            string statusAprov_Dosagem1 = Rel_TesteDosagemFH4 == false ? "---" : DosagemAprovFH4 == true ? TxtAprovado() : TxtReprovado();


            // The last approval cell uses statusAprov_Dosagem, which is "---" when
            // Rel_TesteDosagem is false and otherwise follows DosagemAprov. The fixed "---"
            // positions are the same as in the FH4 table.
            string[] AtributosAprovacao = { "---", "---", statusAprov_Desempenho, statusAprov_VarPress, "---", "---", statusAprov_Dosagem };





            // TestesDenox22Meteor must have at most seven names, because each index also reads the
            // two seven-entry arrays.
            for (int i = 0; i < TestesDenox22Meteor.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox22Meteor[i]);
                row.Cells[1].AddParagraph(AtributosSituacao[i]);
                row.Cells[2].AddParagraph(AtributosAprovacao[i]);
                row.Cells[3].AddParagraph("");
            }


            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same centered underscore signature line as the FH4 report, followed by the
            // technician's name and suffix.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;


            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same fixed-path logo, centered and forced to 250 × 100 points.
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);


            return document;
        }

        #endregion
    }
}
