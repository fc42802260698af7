/*
 * Builds two test reports as MigraDoc documents from state held on the partial class
 * GeradorDeRelatorioCompleto. That state is the Rel_ report fields, the test-run and approval
 * flags and the Lorvenia2 CSCentral flags, with the Txt methods supplying the label text. Each
 * method lays out one A4 section from top to bottom: a title, a customer and vehicle block, a
 * technician and equipment block stamped with the current date and time, a five-column results
 * table, a signature line and a logo. The two methods differ only in which name array,
 * TestesLorvenia2 or TestesBradetoFase3, fills the first table column. The other columns come from
 * eight-entry arrays that are matched to the names by row index. All fields are read at build
 * time, so they must hold the finished test results before either method is called.
 */
using Microsoft.Win32;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf;
using PumpConection;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioCompleto
    {
        /// <summary>
        /// Builds the Lorvenia2 report in memory. Layout and row logic match CreateDocumentMF3 except
        /// for the list of test names, so a layout change here usually needs the same change there.
        /// </summary>
        private Document CreateDocumentLorvenia2()
        {
            Document docComunitario = new Document();
            Section section = docComunitario.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            // This first empty paragraph stays at the top of the section even though the variable
            // is reassigned below, so it adds a blank line above the title.
            Paragraph paragraph = section.AddParagraph();

            // Setting the font on the Normal style changes every paragraph and table cell that
            // does not set its own font name, and nothing below does.
            MigraDoc.DocumentObjectModel.Style normalStyle = docComunitario.Styles["Normal"];
            normalStyle.Font.Name = "Arial Unicode MS";

            // Título do relatório
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Informações do veículo
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";


            // The line break goes inside the heading paragraph after its text, so it adds a blank
            // line on top of the 1cm SpaceAfter before the customer fields.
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

            // The second heading reuses the 16pt bold, 1cm spacing format of the vehicle heading,
            // so the two blocks look the same.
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

            // The day, month and year are not zero-padded, so day 5 of month 3 prints as 5/3/
            // followed by the four-digit year.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the moment the document is built, not a stored value like
            // Rel_InicioTeste, and it is not zero-padded either: 9 hours, 5 minutes, 7 seconds
            // prints as 9:5:7.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table is added straight after the last field paragraph, whose three line breaks
            // are the only gap above it.
            Table tableComun = section.AddTable();
            tableComun.Format.Font.Size = 12;
            // A plain double converts to a MigraDoc Unit in points, so cell borders are a quarter
            // point wide.
            tableComun.Borders.Width = 0.25;
            tableComun.Rows.LeftIndent = 0;

            // The column widths add up to 4+4+3+3+3 = 17cm, and cells 0 to 4 of each row map to
            // these columns in order.
            Column colunaComun1 = tableComun.AddColumn("4cm");
            colunaComun1.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun2 = tableComun.AddColumn("4cm");
            colunaComun2.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun3 = tableComun.AddColumn("3cm");
            colunaComun3.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun4 = tableComun.AddColumn("3cm");
            colunaComun4.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun5 = tableComun.AddColumn("3cm");
            colunaComun5.Format.Alignment = ParagraphAlignment.Left;

            // The header row is added first, so the data rows built in the loop below follow it.
            Row rowTableComun = tableComun.AddRow();
            rowTableComun.Cells[0].AddParagraph(TxtTableTests());
            rowTableComun.Cells[1].AddParagraph("Status");
            rowTableComun.Cells[2].AddParagraph(TxtTableAprovacao());
            rowTableComun.Cells[3].AddParagraph("OBS");
            rowTableComun.Cells[4].AddParagraph("Com Central ?");

            // Each Rel_ flag picks between the done and not-done texts for the Status column.
            string TesteIdent_Resp = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string TesteFalhas_Resp = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string TesteEscSist_Resp = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string TesteAcInj_Resp = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string TesteDesemp_Resp = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string TesteDosagem_Resp = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string TesteSensores_Resp = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string TesteCircuito_Resp = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();
            // Entry i here is shown in the row whose name is TestesLorvenia2[i], so this order
            // must match that array.
            string[] RealizadoStringsEco = new string[8] { TesteIdent_Resp,TesteFalhas_Resp, TesteEscSist_Resp , TesteAcInj_Resp, TesteDesemp_Resp,
                TesteDosagem_Resp, TesteSensores_Resp, TesteCircuito_Resp
            };

            // The nested conditional gives "---" when the test was not run and otherwise the
            // approved or failed text. For example, with Rel_TesteDesemp true and DesempenhoAprov
            // false, the result is the TxtReprovado text.
            string TesteDesemp_AprovResp = !this.Rel_TesteDesemp ? "---" : this.DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            string TesteDosagem_AprovResp = !this.Rel_TesteDosagem ? "---" : this.DosagemAprov ? TxtAprovado() : TxtReprovado();
            // Only entries 4 and 5, the performance and dosage rows, can show an approval result;
            // the other six rows always show "---".
            string[] AprovStringsEco = new string[8] { "---","---","---","---", TesteDesemp_AprovResp,TesteDosagem_AprovResp,"---","---" };

            // A test that was not run shows "--" here, two dashes against the three used in the
            // approval column. Entry 3 shows "Com ou Sem" whenever the injector test ran. Entries
            // 2, 4 and 5 switch between Com and Sem Central on their own CSCentral flag, and
            // entries 0, 1, 6 and 7 are always "Com Central" once run.
            string[] ComCentralEco = new string[8] {
                Rel_TesteIdent ? "Com Central" : "--",
                Rel_TesteFalhas ? "Com Central" : "--",
                Rel_TesteEscBom ? (EscorvaLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteInjetor ? "Com ou Sem" : "--",
                Rel_TesteDesemp ? (DesempenhoLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteDosagem ? (DosagemLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteSensores ? "Com Central" : "--",
                Rel_CheckCircuito ? "Com Central" : "--"
            };

            // The row count comes from TestesLorvenia2 while the value arrays have 8 entries.
            // Fewer names drop the trailing values, and a ninth name throws
            // IndexOutOfRangeException at i = 8.
            for (int i = 0; i < TestesLorvenia2.Length; i++)
            {
                Row dynRowTable = tableComun.AddRow();
                dynRowTable.Cells[0].AddParagraph(TestesLorvenia2[i]);
                dynRowTable.Cells[1].AddParagraph(RealizadoStringsEco[i]);
                dynRowTable.Cells[2].AddParagraph(AprovStringsEco[i]);
                // The OBS cell gets an empty paragraph, so the column prints blank in every data
                // row.
                dynRowTable.Cells[3].AddParagraph("");
                dynRowTable.Cells[4].AddParagraph(ComCentralEco[i]);
            }

            // The empty centred paragraph with three line breaks puts space between the table and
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

            // The technician name comes before the TxtTecnicoResponsavelAssin text under the
            // signature line, unlike the field lines above, where the label comes first.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo path is absolute, so the image depends on a file at exactly that location
            // on the machine.
            Image imageLogo = section.AddImage("C:/Hybrid/Data/logo.png");
            imageLogo.Left = ShapePosition.Center;
            // Both sizes are fixed in points: 250 × 100 pt is about 8.8cm × 3.5cm.
            imageLogo.Width = Unit.FromPoint(250);
            imageLogo.Height = Unit.FromPoint(100);

            // The Document is returned unrendered; this method writes no file.
            return docComunitario;
        }

        /// <summary>
        /// Builds the MF3 report in memory. It matches CreateDocumentLorvenia2 except for the test
        /// names, which come from TestesBradetoFase3.
        /// </summary>
        private Document CreateDocumentMF3()
        {

            // Apart from the name array used for the first column, each step below matches
            // CreateDocumentLorvenia2 line for line.
            Document docComunitario = new Document();
            Section section = docComunitario.AddSection();
            section.PageSetup.PageFormat = PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();

            // The font is set on the Normal style of this new Document, so it does not affect the
            // Lorvenia2 document.
            MigraDoc.DocumentObjectModel.Style normalStyle = docComunitario.Styles["Normal"];
            normalStyle.Font.Name = "Arial Unicode MS";

            // Título do relatório
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Informações do veículo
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

            // DateTime.Now is read again for each of its parts here and in the time line below.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is taken when this method runs, so a report built later than the test
            // shows the later time.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table, columns and header row use the same widths (17cm in total) and labels as
            // the Lorvenia2 report.
            Table tableComun = section.AddTable();
            tableComun.Format.Font.Size = 12;
            tableComun.Borders.Width = 0.25;
            tableComun.Rows.LeftIndent = 0;

            Column colunaComun1 = tableComun.AddColumn("4cm");
            colunaComun1.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun2 = tableComun.AddColumn("4cm");
            colunaComun2.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun3 = tableComun.AddColumn("3cm");
            colunaComun3.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun4 = tableComun.AddColumn("3cm");
            colunaComun4.Format.Alignment = ParagraphAlignment.Left;
            Column colunaComun5 = tableComun.AddColumn("3cm");
            colunaComun5.Format.Alignment = ParagraphAlignment.Left;

            Row rowTableComun = tableComun.AddRow();
            rowTableComun.Cells[0].AddParagraph(TxtTableTests());
            rowTableComun.Cells[1].AddParagraph("Status");
            rowTableComun.Cells[2].AddParagraph(TxtTableAprovacao());
            rowTableComun.Cells[3].AddParagraph("OBS");
            rowTableComun.Cells[4].AddParagraph("Com Central ?");

            string TesteIdent_Resp = this.Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string TesteFalhas_Resp = this.Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string TesteEscSist_Resp = this.Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string TesteAcInj_Resp = this.Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string TesteDesemp_Resp = this.Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string TesteDosagem_Resp = this.Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string TesteSensores_Resp = this.Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string TesteCircuito_Resp = this.Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();
            // The order must match TestesBradetoFase3, since row i takes entry i from each array.
            string[] RealizadoStrings = new string[8] { TesteIdent_Resp,TesteFalhas_Resp, TesteEscSist_Resp , TesteAcInj_Resp, TesteDesemp_Resp,
            TesteDosagem_Resp, TesteSensores_Resp, TesteCircuito_Resp
            };

            // A failed approval shows only when the test ran: a false Rel_TesteDosagem gives "---"
            // whatever DosagemAprov holds.
            string TesteDesemp_AprovResp = !this.Rel_TesteDesemp ? "---" : this.DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            string TesteDosagem_AprovResp = !this.Rel_TesteDosagem ? "---" : this.DosagemAprov ? TxtAprovado() : TxtReprovado();
            // Rows 4 and 5 are the only ones with an approval result; the rest stay "---".
            string[] AprovStrings = new string[8] {
                "---",
                "---",
                "---",
                "---",
                TesteDesemp_AprovResp,
                TesteDosagem_AprovResp,
                "---",
                "---"
            };

            // This column is built from the same flags as in the Lorvenia2 report.
            string[] ComCentral = new string[8] {
                Rel_TesteIdent ? "Com Central" : "--",
                Rel_TesteFalhas ? "Com Central" : "--",
                Rel_TesteEscBom ? (EscorvaLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteInjetor ? "Com ou Sem" : "--",
                Rel_TesteDesemp ? (DesempenhoLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteDosagem ? (DosagemLorvenia2CSCentral ? "Com Central" : "Sem Central") : "--",
                Rel_TesteSensores ? "Com Central" : "--",
                Rel_CheckCircuito ? "Com Central" : "--"
            };

            // Same rule as in the Lorvenia2 report: the value arrays have 8 entries, so more than 8
            // names throws.
            for (int i = 0; i < TestesBradetoFase3.Length; i++)
            {
                // Each data row has five cells filled by index i: name, status, approval, an empty
                // OBS and the central mode.
                Row dynRowTable = tableComun.AddRow();
                dynRowTable.Cells[0].AddParagraph(TestesBradetoFase3[i]);
                dynRowTable.Cells[1].AddParagraph(RealizadoStrings[i]);
                dynRowTable.Cells[2].AddParagraph(AprovStrings[i]);
                dynRowTable.Cells[3].AddParagraph("");
                dynRowTable.Cells[4].AddParagraph(ComCentral[i]);
            }

            // The signature block mirrors the Lorvenia2 report: three blank lines, the line, then
            // the name and the signature label.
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

            // The same absolute logo path and 250 × 100 pt size are used as in the Lorvenia2
            // report.
            Image imageLogo = section.AddImage("C:/Hybrid/Data/logo.png");
            imageLogo.Left = ShapePosition.Center;
            imageLogo.Width = Unit.FromPoint(250);
            imageLogo.Height = Unit.FromPoint(100);

            return docComunitario;
        }
    }
}
