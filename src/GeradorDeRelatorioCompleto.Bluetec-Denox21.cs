/*
 * Builds the printed test report for three equipment variants with MigraDoc, one method per
 * variant, each returning a new one-section A4 Document that it does not render or save. All three
 * produce the same layout: a centred title, a block of client and vehicle details, a block with
 * technician, serial, service order, pump, part number, date and test times, then a four-column
 * results table, a signature line and a logo image. They share class state: Rel_* fields supply
 * the header text and the per-test "was run" flags, the approval flags (DosagemAprov,
 * DesempenhoAprov, VarPress and others) supply pass/fail, Txt* methods supply the label text, and
 * the Testes* arrays supply the row names. The variants differ only in how they pick table rows
 * out of a common status array and which approval results they show.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using PumpConection;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PumpConection
{
    partial class GeradorDeRelatorioCompleto
    {
        //Monta o documento Bluetec
        MigraDoc.DocumentObjectModel.Document CreateDocumentBluetec()
        {
            // Agora criar o documento
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();

            // Add a section to the document
            Section section = document.AddSection();
            // A4 is set on the section's page setup, so it applies to every page this single
            // section produces.
            section.PageSetup.PageFormat = PageFormat.A4;


            // Add a paragraph with the document
            Paragraph paragraph = section.AddParagraph();

            // Changing the document's Normal style sets the base font for everything below that
            // does not override it; the paragraphs and the table that follow only change size,
            // bold, alignment and spacing, so they all inherit this font.
            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";


            // Main title: 32 pt, bold and centred, with before and after spacing forced to zero so
            // it sits at the top of the page.
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";
            paragraph.Format.SpaceAfter = "0cm";



            // Section heading for the client and vehicle block; 16 pt bold with 1 cm above and
            // below, plus a line break that adds one more blank line under it.
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // Each detail line is a label from a Txt* method joined with a field value; if the
            // field is null, C# string concatenation yields just the label, so no exception is
            // raised here.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();


            //Titulo tabela
            paragraph = section.AddParagraph(TxtTestesRealizados());
            // Second 16 pt bold heading, spaced like the first one, which opens the block of test
            // details.
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";



            // The technician, serial, order, pump and part lines repeat the label-plus-field
            // pattern at 12 pt, each followed by a line break for extra spacing.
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

            // The date is assembled from the current clock as day/month/year with no zero padding,
            // so single-digit days and months print as one digit.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is taken as stored in Rel_InicioTeste, while the end time below is
            // not stored anywhere and is read from the clock.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The end time is the moment the document is built, printed without zero padding:
            // 9:05:07 comes out as "9:5:7". The three line breaks leave a gap before the table.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            //tabela
            Table table = section.AddTable();
            // Table-level format gives every cell 12 pt text unless a cell overrides it.
            table.Format.Font.Size = 12;
            // A plain double becomes a MigraDoc Unit in points, so every table border is drawn
            // 0.25 pt wide.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Four equal 4 cm columns make the table 16 cm wide, all left-aligned.
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            //Head da tabela
            Row row = table.AddRow();
            // Header row, cells in column order: test name, Status, approval result, OBS.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Preenchimento e validações

            string[] status =
            {
                Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado()
            };

            // Selects which status entries become table rows, in row order. Indexes 3 and 4 of
            // status both read Rel_TesteDosagem, so from index 4 on the positions are one ahead of
            // the flag order: 8 is Rel_TesteEscBom, 11 is Rel_TesteBomba, 13 is Rel_TesteInjetor
            // and 3 is Rel_TesteDosagem.
            string[] includer = new string[]
            {
                status[8],                   //correlação 2.2.3
                status[11],                  //correlação 2.4.3
                status[13],                  //correlação 2.7.6
                status[3]                    //correlação 2.9.3
            };

            string a = !Rel_TesteEscBom ? "---" : (EscBomba == true) ? "---" : "---";
            // These result strings share one pattern: "---" when the test flag is false, otherwise
            // approved or rejected according to the matching flag. For example, Rel_TesteCircAr
            // true with CircArAprov false gives TxtReprovado().
            string b = !Rel_TesteCircAr ? "---" : (CircArAprov == true) ? TxtAprovado() : TxtReprovado();
            string c = !Rel_TesteDosagem ? "---" : (DosagemAprov == true) ? TxtAprovado() : TxtReprovado();
            string d = !Rel_TesteDesemp ? "---" : (DesempenhoAprov == true) ? TxtAprovado() : TxtReprovado();

            // Approval column, aligned index by index with includer; in this variant only the
            // fourth row, the dosage test, carries a pass/fail result (c) and the others show
            // "---".
            string[] auxiliar =
            {
                "---",   //correlação 2.2.3
                "---",   //correlação 2.4.3
                "---",  //correlação 2.7.6
                c    //correlação 2.9.3
            };

            // The row count comes from TestesBluetec, but includer and auxiliar hold four entries
            // each. A longer TestesBluetec throws IndexOutOfRangeException, and a shorter one
            // leaves the extra entries unprinted.
            for (int i = 0; i < TestesBluetec.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesBluetec[i]);
                row.Cells[1].AddParagraph(includer[i]);
                row.Cells[2].AddParagraph(auxiliar[i]);
                // The OBS cell gets an empty paragraph, so the column is always blank in the
                // output.
                row.Cells[3].AddParagraph("");
            }


            // An empty centred paragraph with three line breaks puts vertical space between the
            // table and the signature area.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();



            // A run of underscores serves as the signature line, centred above the technician's
            // name.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // Technician name first, then the label text from TxtTecnicoResponsavelAssin(),
            // centred under the line.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The logo is loaded from a fixed absolute path, so that file has to exist on the
            // machine where the document is rendered.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            // Width and height are both fixed, 250 by 100 points, so the logo is always drawn at a
            // 2.5:1 ratio whatever the source image's proportions.
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);


            // The document is returned as an object model only; turning it into a PDF or printing
            // it happens elsewhere.
            return document;
        }

        //Monta o documento Denox 21 Iveco
        MigraDoc.DocumentObjectModel.Document CreateDocument21Iveco()
        {
            // Agora criar o documento
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();

            // Add a section to the document
            Section section = document.AddSection();
            // Same page and font setup as the first builder; only the table section below differs
            // between the variants.
            section.PageSetup.PageFormat = PageFormat.A4;


            // Add a paragraph with the document
            Paragraph paragraph = section.AddParagraph();

            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";


            // Title, client block and test-detail block repeat the first builder's layout and
            // spacing line for line.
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


            //Titulo tabela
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

            // Same unpadded day/month/year date and clock-based end time as in the first builder.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            //tabela
            Table table = section.AddTable();
            // Same four-column, 16 cm table layout with 0.25 pt borders.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            //Head da tabela
            Row row = table.AddRow();
            // Same header row as the first builder.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Preenchimento e validações

            string[] status =
            {
                Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado()
            };

            // Seven rows here. The status array has fifteen entries, adding Rel_TesteVarPress at
            // index 14. With the doubled dosage entry, 8 is Rel_TesteEscBom, 2 Rel_TesteDesemp, 14
            // Rel_TesteVarPress, 13 Rel_TesteInjetor, 12 Rel_TesteValvAr, 3 Rel_TesteDosagem and 5
            // Rel_TesteSensores.
            string[] includer = new string[]
            {
                status[8],                   //correlação 2.4.4
                status[2],                   //correlação 2.4.5
                status[14],                  //correlação 2.4.6
                status[13],                  //correlação 2.5.4
                status[12],                  //correlação 2.5.8
                status[3],                   //correlação 3.3
                status[5]                    //correlação 2.8.4
            };

            // Same "---" / approved / rejected pattern as before; e adds the pressure-variation
            // result, which is "---" unless Rel_TesteVarPress is true and then follows VarPress.
            string a = !Rel_TesteEscBom ? "---" : (EscBomba == true) ? TxtAprovado() : TxtReprovado();
            string b = !Rel_TesteCircAr ? "---" : (CircArAprov == true) ? TxtAprovado() : TxtReprovado();
            string c = !Rel_TesteDosagem ? "---" : (DosagemAprov == true) ? TxtAprovado() : TxtReprovado();
            string d = !Rel_TesteDesemp ? "---" : (DesempenhoAprov == true) ? TxtAprovado() : TxtReprovado();
            string e = !Rel_TesteVarPress ? "---" : (VarPress == true) ? TxtAprovado() : TxtReprovado();
            // Approval column for the seven rows: performance (d) on row two, pressure variation
            // (e) on row three and dosage (c) on row six; the other rows show "---".
            string[] auxiliar =
            {
                "---",      //correlação 2.4.4
                d,          //correlação 2.4.5
                e,          //correlação 2.4.6
                "---",      //correlação 2.5.4
                "---",      //correlação 2.5.8
                c,          //correlação 3.3
                "---"       //correlação 2.8.4
            };


            // Rows follow TestesDenox21Iveco, which must have at most seven entries to stay within
            // includer and auxiliar.
            for (int i = 0; i < TestesDenox21Iveco.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox21Iveco[i]);
                row.Cells[1].AddParagraph(includer[i]);
                row.Cells[2].AddParagraph(auxiliar[i]);
                row.Cells[3].AddParagraph("");
            }


            // Spacer, signature line, technician name and logo match the first builder exactly.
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

            // Same fixed logo path and 250 by 100 point size as the first builder.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            // Returns the finished, unrendered document.
            return document;
        }

        /// <summary>
        /// Builds the third variant with the same page layout as the other two, but with a
        /// sixteen-entry status array and a five-row results table.
        /// </summary>
        MigraDoc.DocumentObjectModel.Document CreateDocument21Volvo()
        {
            // Agora criar o documento
            MigraDoc.DocumentObjectModel.Document document = new MigraDoc.DocumentObjectModel.Document();

            // Add a section to the document
            Section section = document.AddSection();
            // A4 page, Normal-style font and title block are set up exactly as in the other
            // builders.
            section.PageSetup.PageFormat = PageFormat.A4;


            // Add a paragraph with the document
            Paragraph paragraph = section.AddParagraph();

            MigraDoc.DocumentObjectModel.Style style = document.Styles["Normal"];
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


            //Titulo tabela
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

            // Unpadded date and clock-based end time, as in the other builders.
            paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            //tabela
            Table table = section.AddTable();
            // Same table geometry and borders as the other variants.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            Column column2 = table.AddColumn("4cm");
            column2.Format.Alignment = ParagraphAlignment.Left;

            Column column3 = table.AddColumn("4cm");
            column3.Format.Alignment = ParagraphAlignment.Left;

            Column column4 = table.AddColumn("4cm");
            column4.Format.Alignment = ParagraphAlignment.Left;

            //Head da tabela
            Row row = table.AddRow();
            // Same header row as the other variants.
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            //Preenchimento e validações

            string[] status =
            {
                Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado(),    //2.4.4
                Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado(),   
                Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(), 
                Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado(), 
                Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado(), 
                Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado()       //2.12.4
            };

            // Five rows. Status now ends with Rel_TestePurga at index 15, so the rows read
            // Rel_TesteIdent (0), Rel_TesteFalhas (1), Rel_TesteDesemp (2), Rel_TesteDosagem (3)
            // and Rel_TestePurga (15).
            string[] includer = new string[]
            {
                status[0],                   //correlação 2.4.4
                status[1],                   //correlação 2.8.1
                status[2],                   //correlação 2.8.2
                status[3],                   //correlação 2.12.3
                status[15]                   //correlação 2.12.4
            };

            // Result strings follow the shared pattern. Here e is gated by Rel_TesteVarPress but
            // takes its pass/fail from DesempenhoAprov.
            string a = !Rel_TesteEscBom ? "---" : (EscBomba == true) ? TxtAprovado() : TxtReprovado();
            string b = !Rel_TesteCircAr ? "---" : (CircArAprov == true) ? TxtAprovado() : TxtReprovado();
            string c = !Rel_TesteDosagem ? "---" : (DosagemAprov == true) ? TxtAprovado() : TxtReprovado();
            string d = !Rel_TesteDesemp ? "---" : (DesempenhoAprov == true) ? TxtAprovado() : TxtReprovado();
            string e = !Rel_TesteVarPress ? "---" : (DesempenhoAprov == true) ? TxtAprovado() : TxtReprovado();

            // Approval column: performance (d) on the third row and dosage (c) on the fourth;
            // identification, fault and purge rows show "---".
            string[] auxiliar =
            {
                "---",      //correlação 2.4.4
                "---",      //correlação 2.8.1
                d,          //correlação 2.8.2
                c,          
                "---"       //correlação 2.12.4
            };



            // Rows follow TestesDenox21Volvo, which must have at most five entries to stay within
            // includer and auxiliar.
            for (int i = 0; i < TestesDenox21Volvo.Length; i++)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(TestesDenox21Volvo[i]);
                row.Cells[1].AddParagraph(includer[i]);
                row.Cells[2].AddParagraph(auxiliar[i]);
                row.Cells[3].AddParagraph("");
            }

            // Closing spacer, signature line and technician name, identical to the other builders.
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

            // Same fixed logo path and 250 by 100 point size as the other builders.
            MigraDoc.DocumentObjectModel.Shapes.Image image = section.AddImage(@"C:/Hybrid/Data/logo.png");
            image.Left = MigraDoc.DocumentObjectModel.Shapes.ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);


            // Returns the finished, unrendered document.
            return document;
        }


    }
}
