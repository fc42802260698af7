/*
 * Builds the printable test report for three pump variants as MigraDoc documents. Each method
 * produces the same A4 page: a title, customer and vehicle data, technician and equipment data,
 * the date and test times, a four-column results table, a signature line and a logo. They differ
 * in the table rows, which pair a test-label array with status and approval arrays built from the
 * shared Rel_* flags and the approval flags, matched by index. The report fields, the flags and
 * the Txt* text methods are class state that must be filled in before a method is called. Each
 * call returns a new document and changes nothing shared.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using System;
using System.Web;
using System.Windows.Forms;


namespace PumpConection
{
    partial class GeradorDeRelatorioCompleto
    {
        /// <summary>
        /// Builds the report whose table has nine rows, one for each label in testesDENOC11DAF.
        /// </summary>
        MigraDoc.DocumentObjectModel.Document CreateDocumentDenox11DAF()
        {
            // A new document is created on every call, so two calls never share sections or
            // styles.
            MigraDoc.DocumentObjectModel.Document MF2doc = new MigraDoc.DocumentObjectModel.Document();
            Section section = MF2doc.AddSection();

            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            // This first empty paragraph stays in the section as blank space above the title.
            // Assigning the variable again below does not remove it.
            Paragraph paragraph = section.AddParagraph();
            // Setting the font on the document's "Normal" style gives every paragraph and cell in
            // this document that font, unless its own format sets another. Paragraphs added
            // earlier are included.
            MigraDoc.DocumentObjectModel.Style style = MF2doc.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // The title is centred at 32 pt with no extra space above or below, so it sits right
            // under the leading empty paragraph.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";

            // Section headings use 16 pt bold with 1 cm of space on each side. The line break adds
            // one more blank line inside the heading paragraph.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each data line is a label from a Txt* method followed at once by the field value,
            // with no separator added here. An empty field leaves only the label.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();


            // The observations line uses the Rel_FalhaAlegada field as its value.
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // The technician's name is printed here and again under the signature line.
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

            // The date uses unpadded numbers in day/month/year order. Day 5 of month 3 prints as
            // "5/3/" followed by the four-digit year. Adding a char to a string yields a string,
            // so '/' joins the parts.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + '/' + DateTime.Now.Month.ToString() + '/' + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            // The start time is printed as stored in Rel_InicioTeste. The end time below is read
            // from the clock when this method runs.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is unpadded hours:minutes:seconds. At 9 hours, 5 minutes and 7 seconds
            // it prints "9:5:7", so the width changes with the time.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ':' + DateTime.Now.Minute.ToString() + ':' + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // These three line breaks leave blank space between the last data line and the results
            // table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();





            // The results table sets 12 pt text for all its cells. A plain number given to a
            // border width is read as points, so borders are 0.25 pt.
            Table tabela = section.AddTable();
            tabela.Format.Font.Size = 12;
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            // There are four equal columns of 4 cm each, 16 cm in all: test name, status, approval
            // and observations.
            Column tabela_column_1 = tabela.AddColumn("4cm");
            tabela_column_1.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_2 = tabela.AddColumn("4cm");
            tabela_column_2.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_3 = tabela.AddColumn("4cm");
            tabela_column_3.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_4 = tabela.AddColumn("4cm");
            tabela_column_4.Format.Alignment = ParagraphAlignment.Left;

            // The first row is a header. "Status" and "OBS" are fixed text and the other two
            // headers come from Txt* methods.
            Row tabela_linha_titulo = tabela.AddRow();
            tabela_linha_titulo.Cells[0].AddParagraph(TxtTableTests());
            tabela_linha_titulo.Cells[1].AddParagraph("Status");
            tabela_linha_titulo.Cells[2].AddParagraph(TxtTableAprovacao());
            tabela_linha_titulo.Cells[3].AddParagraph("OBS");


            // Each status is the "done" text when its Rel_* flag is true and the "not done" text
            // when it is false.
            string testeidenttext = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string testefalhas = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string testesensores = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string testecircar = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string testeescsist = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string testeescbom = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string testedesemp = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string testedrenagem = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string testedosagem = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            // The order of this array is what matches each status to its label. Entry i is printed
            // next to testesDENOC11DAF[i]. Here the system check comes before the air-circuit
            // check, so changing either order moves statuses onto the wrong rows.
            string[] resultadosTestes = { testeidenttext, testefalhas, testesensores, testeescsist, testecircar, testeescbom, testedesemp, testedrenagem, testedosagem };


            string aprovacaoescbom = Rel_TesteEscBom ? (EscBomba ? "---" : "---") : "---";
            // An approval cell has three outcomes. If the test was not run it shows "---". If it
            // was run, the approval flag picks the approved or the rejected text. For example,
            // Rel_TesteCircAr true with CircArAprov false gives TxtReprovado().
            string aprovacaoCircAr = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string aprovacaoDosagem = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string aprovacaodesemp = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Entries 4, 6 and 8 line up with the air-circuit, performance and dosing statuses at
            // the same positions in resultadosTestes. Every other row always shows "---".
            string[] aprovacoesTestes = { "---", "---", "---", "---", aprovacaoCircAr, aprovacaoescbom, aprovacaodesemp, "---", aprovacaoDosagem };


            // The row count comes from the label array. Both parallel arrays hold nine entries, so
            // a label array longer than nine would throw IndexOutOfRangeException while reading
            // them.
            for (int i = 0; i < testesDENOC11DAF.Length; i++)
            {
                Row linhaTeste = tabela.AddRow();
                linhaTeste.Cells[0].AddParagraph(testesDENOC11DAF[i]);
                linhaTeste.Cells[1].AddParagraph(resultadosTestes[i]);
                linhaTeste.Cells[2].AddParagraph(aprovacoesTestes[i]);
                // The observations cell gets an empty paragraph, so that column is blank in every
                // test row.
                linhaTeste.Cells[3].AddParagraph("");
            }


            // This empty centred paragraph holds three line breaks that make the space between the
            // table and the signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscores draw a centred signature line. The technician's name is printed
            // below it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The name comes first and the Txt* suffix after it, the reverse of the
            // label-then-value order used in the data lines.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // The logo is added from a fixed absolute path. Only the path is stored here, and the
            // file is read when the document is rendered.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            // Setting both width and height puts the logo in a 250 by 100 point box, a 2.5 to 1
            // shape, whatever the image file's own proportions.
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);


            // The document is returned as an object model. Nothing in this method renders it or
            // writes a PDF.
            return MF2doc;

        }


        // Cria o documento PDF para se a bomba MF2

        MigraDoc.DocumentObjectModel.Document CreateDocumentMF2()
        {
            // This builds the same page as the first method, except for the table, which has one
            // row per label in TestesMF2.
            MigraDoc.DocumentObjectModel.Document MF2doc = new MigraDoc.DocumentObjectModel.Document();
            Section section = MF2doc.AddSection();

            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();
            MigraDoc.DocumentObjectModel.Style style = MF2doc.Styles["Normal"];
            // As in the first method, this font applies through the Normal style to all text in
            // this document.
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

            // The date and end time are read from the clock when this method runs, with unpadded
            // numbers in the same formats as the first method.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + '/' + DateTime.Now.Month.ToString() + '/' + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ':' + DateTime.Now.Minute.ToString() + ':' + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The table setup matches the first method: 12 pt text, 0.25 pt borders and four
            // columns of 4 cm each.
            Table tabela = section.AddTable();
            tabela.Format.Font.Size = 12;
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            Column tabela_column_1 = tabela.AddColumn("4cm");
            tabela_column_1.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_2 = tabela.AddColumn("4cm");
            tabela_column_2.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_3 = tabela.AddColumn("4cm");
            tabela_column_3.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_4 = tabela.AddColumn("4cm");
            tabela_column_4.Format.Alignment = ParagraphAlignment.Left;

            Row tabela_linha_titulo = tabela.AddRow();
            tabela_linha_titulo.Cells[0].AddParagraph(TxtTableTests());
            tabela_linha_titulo.Cells[1].AddParagraph("Status");
            tabela_linha_titulo.Cells[2].AddParagraph(TxtTableAprovacao());
            tabela_linha_titulo.Cells[3].AddParagraph("OBS");


            string testeidenttext = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string testefalhas = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string testedesemp = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string testetempdrenage = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string testedosagem = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string testesensores = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string testecircar = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string testeescsist = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string testeescbom = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string testedrenagem = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string testepreparacaoar = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            // This array has five entries in the order identification, faults, preparation,
            // performance and dosing. TestesMF2 must list its labels in that order and have no
            // more than five.
            string[] resultadosTestes = { testeidenttext, testefalhas, testepreparacaoar, testedesemp, testedosagem };
            string aprovacaoescbom = Rel_TesteEscBom ? (EscBomba ? "---" : "---") : "---";
            string aprovacaoCircAr = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // As with air circuit and performance, the dosing cell shows "---" when the test was
            // not run. Otherwise DosagemAprov picks approved or rejected.
            string aprovacaoDosagem = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string aprovacaodesemp = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Approval results appear only at indexes 3 and 4, matching the performance and dosing
            // statuses. The first three rows always show "---".
            string[] aprovacoesTestes = { "---", "---", "---", aprovacaodesemp, aprovacaoDosagem };
            // Each row joins TestesMF2[i] with the status and approval at the same index. The
            // fourth cell is left blank.
            for (int i = 0; i < TestesMF2.Length; i++)
            {
                Row linhaTeste = tabela.AddRow();
                linhaTeste.Cells[0].AddParagraph(TestesMF2[i]);
                linhaTeste.Cells[1].AddParagraph(resultadosTestes[i]);
                linhaTeste.Cells[2].AddParagraph(aprovacoesTestes[i]);
                linhaTeste.Cells[3].AddParagraph("");
            }


            // The space, signature line, name and logo below repeat the first method's closing
            // block exactly.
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

            // The same fixed logo path is used, so all three report types share one image file.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            // The new document is returned without being rendered.
            return MF2doc;


        }


        /// <summary>
        /// This builds the same page again, except for the table, which has one row per label in
        /// TestesEmitec.
        /// </summary>
        MigraDoc.DocumentObjectModel.Document CreateDocumentEmitec()
        {
            MigraDoc.DocumentObjectModel.Document MF2doc = new MigraDoc.DocumentObjectModel.Document();
            Section section = MF2doc.AddSection();

            section.PageSetup.PageFormat = MigraDoc.DocumentObjectModel.PageFormat.A4;
            Paragraph paragraph = section.AddParagraph();
            MigraDoc.DocumentObjectModel.Style style = MF2doc.Styles["Normal"];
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

            // The date line uses the same unpadded day/month/year format as the other two methods.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + '/' + DateTime.Now.Month.ToString() + '/' + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;

            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is taken when this method builds the document, as in the other two
            // methods.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ':' + DateTime.Now.Minute.ToString() + ':' + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();





            // The table layout is the same as in the other reports, so only the row contents below
            // differ.
            Table tabela = section.AddTable();
            tabela.Format.Font.Size = 12;
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            Column tabela_column_1 = tabela.AddColumn("4cm");
            tabela_column_1.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_2 = tabela.AddColumn("4cm");
            tabela_column_2.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_3 = tabela.AddColumn("4cm");
            tabela_column_3.Format.Alignment = ParagraphAlignment.Left;
            Column tabela_column_4 = tabela.AddColumn("4cm");
            tabela_column_4.Format.Alignment = ParagraphAlignment.Left;

            Row tabela_linha_titulo = tabela.AddRow();
            tabela_linha_titulo.Cells[0].AddParagraph(TxtTableTests());
            tabela_linha_titulo.Cells[1].AddParagraph("Status");
            tabela_linha_titulo.Cells[2].AddParagraph(TxtTableAprovacao());
            tabela_linha_titulo.Cells[3].AddParagraph("OBS");


            string testeidenttext = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string testefalhas = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string testedesemp = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string testetempdrenage = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string testedosagem = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string testesensores = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string testecircar = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string testeescsist = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string testeescbom = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string testedrenagem = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string testepreparacaoar = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            // This status depends on Rel_TesteBomba. The next one depends on Rel_TesteValvAr.
            string valvarestar = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string valvularestar = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            // This array has three entries: the air-valve status first, then the Rel_TesteBomba
            // status, then dosing. Entry i is printed next to TestesEmitec[i], so that array must
            // keep this order and have no more than three labels.
            string[] resultadosTestes = { valvularestar, valvarestar, testedosagem };


            string aprovacaoescbom = Rel_TesteEscBom ? (EscBomba ? "---" : "---") : "---";
            string aprovacaoCircAr = Rel_TesteCircAr ? (CircArAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string aprovacaoDosagem = Rel_TesteDosagem ? (DosagemAprov ? TxtAprovado() : TxtReprovado()) : "---";
            string aprovacaodesemp = Rel_TesteDesemp ? (DesempenhoAprov ? TxtAprovado() : TxtReprovado()) : "---";
            // Only the third row, dosing, can show approved or rejected. The first two always show
            // "---".
            string[] aprovacoesTestes = { "---", "---", aprovacaoDosagem };
            // The loop runs once per label in TestesEmitec and reads both parallel arrays at the
            // same index.
            for (int i = 0; i < TestesEmitec.Length; i++)
            {
                Row linhaTeste = tabela.AddRow();
                linhaTeste.Cells[0].AddParagraph(TestesEmitec[i]);
                linhaTeste.Cells[1].AddParagraph(resultadosTestes[i]);
                linhaTeste.Cells[2].AddParagraph(aprovacoesTestes[i]);
                // As in the other tables, the observations cell is left empty.
                linhaTeste.Cells[3].AddParagraph("");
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

            // The technician's name under the signature line uses the same Rel_Nome_Tecnico value
            // as the data line above.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // The logo is added last, centred below the signature at 250 by 100 points.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);


            // The finished document is returned to be rendered elsewhere.
            return MF2doc;

        }
    }
}
