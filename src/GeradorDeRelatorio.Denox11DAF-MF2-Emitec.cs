/*
 * Builds three MigraDoc report documents, one per product line, and returns each unrendered;
 * nothing here renders, saves or shows them. The three methods share one layout: an A4 section
 * with a centered title, client and vehicle data, test metadata, a four-column results table, a
 * signature block and a logo. They differ only in which test-name array labels the table rows and
 * in which per-test flags fill the Status and approval columns. Every value comes from fields of
 * the partial class (the Rel_* values, the approval flags, the test-name arrays) and from the Txt*
 * text methods, read at the moment the method runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.Rendering;

namespace PumpConection
{
    partial class GeradorDeRelatorio

    {
        /// <summary>
        /// CONSTRUTOR DENOX 1.1 DAF
        /// </summary>
        MigraDoc.DocumentObjectModel.Document CreateDocumentDenox11DAF()
        {
            // Each call builds a fresh Document, so field changes made after the call do not reach
            // a document already returned.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();

            // Define Page Setup
            section.PageSetup.PageFormat = PageFormat.A4;

            // This paragraph gets no text and is replaced on the next assignment, so the document
            // opens with an empty Normal-style paragraph ahead of the title.
            Paragraph paragraph = section.AddParagraph();


            // Paragraphs that set no font name take it from the Normal style when the document is
            // rendered, so this also covers the paragraphs added above.
            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // PAGINA INITIAL "ESPECIFICAÇÕES"
            #region pagina 1

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // The title is the only centered block on the first part; the other info lines keep
            // the style's default alignment.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(32);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // SpaceBefore and SpaceAfter of 1cm set this 16pt heading apart from the title above
            // and the client lines below.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // The line break stays inside the heading paragraph and adds one more blank 16pt line
            // after it.
            paragraph.AddLineBreak();

            // If Rel_Nome_Cliente is null, C# string concatenation treats it as empty, so only the
            // label is printed; the same holds for every label plus field line below.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);// NOME

            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);//PLACA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);//FALHELOGADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            #endregion
            // PAGINA DOIS "RESULTADO DOS TESTES"

            #region Page 2

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);//TECNICO RESPONS. NOME
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);//SERIAL EQUIPAMENTO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);//ORDEM DE SERVIÇO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);//BOMBA TESTADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);//NUM PEÇA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Day, month and year are printed with ToString() and no padding, so a single-digit
            // day or month prints as one character rather than two.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());//DATA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is whatever string the field holds, while the end time two lines down
            // is built here, so the two may use different formats.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);//INICIO TESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the clock reading when this document is built, not a stored value;
            // minutes and seconds are unpadded, so 14:05:07 prints as "14:5:7".
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString()); //  FIM TESTE FINALDETESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // TABELA COM OS TESTES RISCADOS E APROVAÇÃO

            Table table = section.AddTable();
            // Font size and a 0.25 point border width (a plain double converts to points) apply to
            // every cell unless a cell overrides them.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;
            // Four columns of 4cm give a fixed 16cm table; header and data rows both fill exactly
            // these four cells, indices 0 to 3.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            // This header row is not flagged as a heading row, so it is not repeated if the table
            // runs onto another page.
            Row auxrow = table.AddRow();

            auxrow.Cells[0].AddParagraph(TxtTableTests());
            auxrow.Cells[1].AddParagraph("Status");
            auxrow.Cells[2].AddParagraph(TxtTableAprovacao());
            auxrow.Cells[3].AddParagraph("OBS");

            // Each flag chooses between the "done" and "not done" texts; these strings fill the
            // Status column once placed into the clcStatus array below.
            string clcStatus1 = (Rel_TesteIdent) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus2 = (Rel_TesteFalhas) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus3 = (Rel_TesteSensores) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus4 = (Rel_TesteCircAr) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus5 = (Rel_TesteEscSist) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus6 = (Rel_TesteEscBom) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus7 = (Rel_TesteDesemp) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus8 = (Rel_TesteDrenagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus9 = (Rel_TesteDosagem) ? TxtRealizado() : TxtNaoRealizado();

            string clcStatusInjetor = (Rel_TesteInjetor) ? TxtRealizado() : TxtNaoRealizado();

            // Entry i belongs to the row named by testesDENOC11DAF[i], so this order must follow
            // that array, not the clcStatus numbering. Index 3 holds the Injetor flag and index 4
            // the CircAr flag. This array and aprovCol each have 9 entries, so a longer
            // testesDENOC11DAF throws IndexOutOfRangeException in the loop below.
            string[] clcStatus = new string[] { clcStatus1, clcStatus2, clcStatus3, clcStatusInjetor, clcStatus4, clcStatus6, clcStatus7, clcStatus8, clcStatus9 };

            // Its result becomes the approval cell for the EscBom row at index 5 of aprovCol.
            string tempEscBombaAprov = (!Rel_TesteEscBom) ? "---" : ((EscBomba) ? "---" : "---");
            // A test that was not run shows "---"; a run test shows approved or rejected from its
            // own flag, so Rel_TesteCircAr true with CircArAprov false gives TxtReprovado().
            string tempCircArAprov = (!Rel_TesteCircAr) ? "---" : ((CircArAprov) ? TxtAprovado() : TxtReprovado());
            string tempDosagemAprov = (!Rel_TesteDosagem) ? "---" : ((DosagemAprov) ? TxtAprovado() : TxtReprovado());
            string tempDesempenhoAprov = (!Rel_TesteDesemp) ? "---" : ((DesempenhoAprov) ? TxtAprovado() : TxtReprovado());

            // Positions must line up with clcStatus: index 4 pairs the CircAr status with its
            // verdict, 5 EscBom, 6 Desemp and 8 Dosagem; the other rows have no verdict and show
            // "---".
            string[] aprovCol = new string[] { "---", "---", "---", "---", tempCircArAprov, tempEscBombaAprov, tempDesempenhoAprov, "---", tempDosagemAprov };

            // Row count follows testesDENOC11DAF, so with fewer than nine names the trailing
            // entries of clcStatus and aprovCol are never printed.
            for (int i = 0; i < testesDENOC11DAF.Length; i++)
            {

                // Rows are appended below the header in array order, so row i+1 of the table shows
                // test i.
                auxrow = table.AddRow();

                auxrow.Cells[0].AddParagraph(testesDENOC11DAF[i]);
                auxrow.Cells[1].AddParagraph(clcStatus[i]);
                auxrow.Cells[2].AddParagraph(aprovCol[i]);
                // The OBS cell is left empty, which keeps each row's cell count equal to the
                // header's four columns.
                auxrow.Cells[3].AddParagraph("");
            }


            // FINAL PAGE 2 * ASSINATURA

            //Pular 3 linhas
            paragraph = section.AddParagraph("");
            // One empty paragraph holding three line breaks leaves vertical room above the
            // signature line.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscores form the line to be signed by hand, centered over the technician's
            // name that follows.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            // The technician name comes first here, then the text from
            // TxtTecnicoResponsavelAssin(), the reverse of the label-first lines earlier.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); //NOME TECNICO
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Criando a IMAGEM :

            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The logo path is absolute, so the file is expected at that location on the machine
            // that renders the document; it is centered at a fixed 250 by 100 points.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            #endregion

            // Everything above sits in one section with no page break, so the regions named page 1
            // and page 2 flow together and split only where the content fills a page.
            return document;
        }

        /// <summary>
        ///  CONSTRUTOR MF2
        /// </summary>
        MigraDoc.DocumentObjectModel.Document CreateDocumentMF2()
        {
            // Same construction as the DENOX method: a new document and one A4 section, filled
            // from the class fields when this runs.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();

            // Define Page Setup
            section.PageSetup.PageFormat = PageFormat.A4;

            // As in the other builders, this empty paragraph is kept and the variable is then
            // reused for the title.
            Paragraph paragraph = section.AddParagraph();


            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // PAGINA INITIAL "ESPECIFICAÇÕES"
            #region pagina 1

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // Title formatting matches the other two reports: 32pt bold, centered, no extra
            // spacing.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(32);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph.AddLineBreak();

            // The client, plate and fault lines use the same fields as the other reports, so all
            // three show the same vehicle data for one set of field values.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);// NOME

            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);//PLACA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);//FALHELOGADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            #endregion
            // PAGINA DOIS "RESULTADO DOS TESTES"

            #region Page 2

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);//TECNICO RESPONS. NOME
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);//SERIAL EQUIPAMENTO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);//ORDEM DE SERVIÇO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);//BOMBA TESTADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);//NUM PEÇA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Same unpadded date format as the other builders, taken from the clock at build time.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());//DATA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);//INICIO TESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time again comes from DateTime.Now when the document is built, followed by
            // three breaks before the table.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString()); //  FIM TESTE FINALDETESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // TABELA COM OS TESTES RISCADOS E APROVAÇÃO

            Table table = section.AddTable();
            // The table uses the same four 4cm columns and 0.25 point borders as the DENOX report.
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

            // The header texts come from the same Txt methods plus the literal "Status" and "OBS"
            // captions, so all reports share them.
            Row auxrow = table.AddRow();

            auxrow.Cells[0].AddParagraph(TxtTableTests());
            auxrow.Cells[1].AddParagraph("Status");
            auxrow.Cells[2].AddParagraph(TxtTableAprovacao());
            auxrow.Cells[3].AddParagraph("OBS");

            // The clcStatus numbering here does not match the DENOX method; only the order in the
            // array below decides which row each status lands in.
            string clcStatus1 = (Rel_TesteIdent) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus2 = (Rel_TesteFalhas) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus3 = (Rel_TesteDesemp) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus4 = (Rel_TesteDosagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus5 = (Rel_TesteDosagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus6 = (Rel_TesteSensores) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus7 = (Rel_TesteCircAr) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus8 = (Rel_TesteEscSist) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus9 = (Rel_TesteEscBom) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus10 = (Rel_TesteDrenagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus11 = (Rel_TestePreparacao) ? TxtRealizado() : TxtNaoRealizado();


            // Row order is Ident, Falhas, Preparacao, Desemp, Dosagem; with five entries,
            // TestesMF2 may hold at most five names or clcStatus[i] throws
            // IndexOutOfRangeException.
            string[] clcStatus = new string[] { clcStatus1, clcStatus2, clcStatus11, clcStatus3, clcStatus4 };

            string tempEscBombaAprov = (!Rel_TesteEscBom) ? "---" : ((EscBomba) ? "---" : "---");
            // The "---" default applies when the test was not run; otherwise the approval flag
            // picks approved or rejected.
            string tempCircArAprov = (!Rel_TesteCircAr) ? "---" : ((CircArAprov) ? TxtAprovado() : TxtReprovado());
            string tempDosagemAprov = (!Rel_TesteDosagem) ? "---" : ((DosagemAprov) ? TxtAprovado() : TxtReprovado());
            string tempDesempenhoAprov = (!Rel_TesteDesemp) ? "---" : ((DesempenhoAprov) ? TxtAprovado() : TxtReprovado());

            // Only rows 3 and 4 carry a verdict, matching the Desemp and Dosagem statuses at the
            // same indexes in clcStatus.
            string[] aprovCol = new string[] { "---", "---", "---", tempDesempenhoAprov, tempDosagemAprov };

            // The loop bound is TestesMF2.Length, so that array must not be longer than either
            // five-entry array.
            for (int i = 0; i < TestesMF2.Length; i++)
            {

                auxrow = table.AddRow();

                auxrow.Cells[0].AddParagraph(TestesMF2[i]);
                auxrow.Cells[1].AddParagraph(clcStatus[i]);
                auxrow.Cells[2].AddParagraph(aprovCol[i]);
                // An empty OBS cell is added to each row so that all rows have the same four
                // cells.
                auxrow.Cells[3].AddParagraph("");
            }


            // FINAL PAGE 2 * ASSINATURA

            //Pular 3 linhas
            paragraph = section.AddParagraph("");
            // Three line breaks in a centered empty paragraph give the same gap before the
            // signature as in the DENOX report.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Same hand-signature line, centered at 12pt.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            // Technician name plus the signature suffix text, centered under the line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); //NOME TECNICO
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Criando a IMAGEM :

            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The same logo file and size as the other reports, added last so it sits below the
            // signature.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            #endregion

            // The caller receives the finished document object.
            return document;
        }

        /// <summary>
        /// Builds the report for the Emitec product line; the layout matches the other two
        /// builders, and only the table rows and their flags differ.
        /// </summary>
        private MigraDoc.DocumentObjectModel.Document CreateDocumentEmitec()
        {
            // A new document per call, built from the class fields as they stand now.
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();

            // Define Page Setup
            section.PageSetup.PageFormat = PageFormat.A4;

            // The leading empty paragraph is kept here too, so all three reports start the same
            // way.
            Paragraph paragraph = section.AddParagraph();


            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // PAGINA INITIAL "ESPECIFICAÇÕES"
            #region pagina 1

            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // The 32pt centered bold title, as in the other reports.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(32);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph.AddLineBreak();

            // Label text and field are joined directly, so any separator must be part of the Txt
            // method's text.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);// NOME

            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);//PLACA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);//FALHELOGADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            #endregion
            // PAGINA DOIS "RESULTADO DOS TESTES"

            #region Page 2

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = Unit.FromPoint(16);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);//TECNICO RESPONS. NOME
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);//SERIAL EQUIPAMENTO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);//ORDEM DE SERVIÇO
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);//BOMBA TESTADA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);//NUM PEÇA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The date is built from three separate DateTime.Now reads, printed without padding.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());//DATA
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);//INICIO TESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // End time of the test is the build time of this document.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString()); //  FIM TESTE FINALDETESTE
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // TABELA COM OS TESTES RISCADOS E APROVAÇÃO

            Table table = section.AddTable();
            // The same cell font size and border width apply to every cell of this table.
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

            // The header row reuses the shared captions, so its layout matches the other reports.
            Row auxrow = table.AddRow();

            auxrow.Cells[0].AddParagraph(TxtTableTests());
            auxrow.Cells[1].AddParagraph("Status");
            auxrow.Cells[2].AddParagraph(TxtTableAprovacao());
            auxrow.Cells[3].AddParagraph("OBS");

            // Thirteen status strings are computed here, but only the three placed in the array
            // below reach the table.
            string clcStatus1 = (Rel_TesteIdent) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus2 = (Rel_TesteFalhas) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus3 = (Rel_TesteDesemp) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus4 = (Rel_TesteDosagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus5 = (Rel_TesteDosagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus6 = (Rel_TesteSensores) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus7 = (Rel_TesteCircAr) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus8 = (Rel_TesteEscSist) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus9 = (Rel_TesteEscBom) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus10 = (Rel_TesteDrenagem) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus11 = (Rel_TestePreparacao) ? TxtRealizado() : TxtNaoRealizado();
            // Rel_TesteBomba and Rel_TesteValvAr are read only by this builder; their statuses
            // fill the first two rows.
            string clcStatus12 = (Rel_TesteBomba) ? TxtRealizado() : TxtNaoRealizado();
            string clcStatus13 = (Rel_TesteValvAr) ? TxtRealizado() : TxtNaoRealizado();


            // Row order is ValvAr, Bomba, Dosagem; TestesEmitec must have at most three names, or
            // the loop throws IndexOutOfRangeException.
            string[] clcStatus = new string[] { clcStatus13, clcStatus12, clcStatus4 };

            string tempEscBombaAprov = (!Rel_TesteEscBom) ? "---" : ((EscBomba) ? "---" : "---");
            string tempCircArAprov = (!Rel_TesteCircAr) ? "---" : ((CircArAprov) ? TxtAprovado() : TxtReprovado());
            // Dosagem is the only test in this report with a verdict; it shows "---" when not run,
            // otherwise approved or rejected from DosagemAprov.
            string tempDosagemAprov = (!Rel_TesteDosagem) ? "---" : ((DosagemAprov) ? TxtAprovado() : TxtReprovado());
            string tempDesempenhoAprov = (!Rel_TesteDesemp) ? "---" : ((DesempenhoAprov) ? TxtAprovado() : TxtReprovado());

            // The verdict sits at index 2 to line up with the Dosagem status at index 2 of
            // clcStatus.
            string[] aprovCol = new string[] { "---", "---", tempDosagemAprov };

            // One data row per name in TestesEmitec, appended below the header.
            for (int i = 0; i < TestesEmitec.Length; i++)
            {

                auxrow = table.AddRow();

                // Column 0 takes the test name, and columns 1 and 2 take the status and verdict at
                // the same index.
                auxrow.Cells[0].AddParagraph(TestesEmitec[i]);
                auxrow.Cells[1].AddParagraph(clcStatus[i]);
                auxrow.Cells[2].AddParagraph(aprovCol[i]);
                // OBS stays blank so the row has all four cells.
                auxrow.Cells[3].AddParagraph("");
            }


            // FINAL PAGE 2 * ASSINATURA

            //Pular 3 linhas
            paragraph = section.AddParagraph("");
            // Same three-line gap before the signature as in the other builders.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            // The technician name under the signature line, followed by the suffix text from
            // TxtTecnicoResponsavelAssin().
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); //NOME TECNICO
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = Unit.FromPoint(12);

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Criando a IMAGEM :

            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            // The logo is loaded from the same absolute path and centered at 250 by 100 points.
            image.Left = ShapePosition.Center;
            image.Width = Unit.FromPoint(250);
            image.Height = Unit.FromPoint(100);

            #endregion

            // The document is returned unrendered, like those from the other two builders.
            return document;
        }

    }
}
