/*
 * Builds A4 MigraDoc report documents from values already held in the class's shared fields: a
 * title, a client and vehicle block, a test-run block, an eight-row test table, a signature line
 * and a logo. Label text comes from the Txt methods, values come from the Rel fields, and approval
 * results come from the boolean approval fields. Each table row pairs a title from TestesDenox22
 * with a status string and an approval string by array index. Both methods only read that state,
 * so the fields must be filled before either is called, and each returns the document without
 * rendering it.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using System;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace PumpConection
{
    partial class GeradorDeRelatorio
    {
        /// <summary>
        /// Assembles the full report layout top to bottom; each AddParagraph appends after the
        /// previous one, so the order of calls is the order on the page.
        /// </summary>
        private Document CreateDocumentDenox22()
        {
            // Create a new MigraDoc document
            Document document = new Document();

            // Add a section to the document
            Section section = document.AddSection();

            // Configurar o tamanho da página
            section.PageSetup.PageFormat = PageFormat.A4;

            // Add a paragraph to the section
            Paragraph paragraph = section.AddParagraph();

            // Configurar o estilo padrão
            Style style = document.Styles["Normal"];
            // Changing the Normal style sets the font for every paragraph and table cell that does
            // not set its own, so the whole report, table included, uses this font.
            style.Font.Name = "Arial Unicode MS";

            // Add a title paragraph
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            // Only the title and the signature block are centered; the other paragraphs keep the
            // default left alignment.
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";  // Removendo espaço antes do parágrafo
            paragraph.Format.SpaceAfter = "0cm";

            // Add a title paragraph
            paragraph = section.AddParagraph(TxtTitleInfoVei());
            // Section heading at 16 points with 1cm above and below; the extra line break adds one
            // more empty line inside the same paragraph.
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";
            paragraph.AddLineBreak();

            // C# string concatenation treats a null value as empty, so an unset client name prints
            // the label alone instead of failing.
            paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The alleged-fault text from Rel_FalhaAlegada is printed under the observations
            // label.
            paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // Second heading, styled like the vehicle heading, opening the block about the test
            // run itself.
            paragraph = section.AddParagraph(TxtTestesRealizados());
            paragraph.Format.Font.Size = 16;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "1cm";
            paragraph.Format.SpaceAfter = "1cm";

            // Technician, serial, service order, pump and part lines each join a label with one
            // Rel field and share the same 12-point size and trailing break.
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
            // Date built from the clock at build time in fixed day/month/year order, with no zero
            // padding: day 5 of month 3 prints as 5/3/ followed by the four-digit year.
            paragraph = section.AddParagraph(TxtData() +
                DateTime.Now.Day.ToString() + "/" +
                DateTime.Now.Month.ToString() + "/" +
                DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            // The start time is whatever Rel_InicioTeste holds, while the end time on the next
            // line is the clock when this method runs, so it marks report generation, not a stored
            // finish time.
            paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Hour runs 0 to 23 and no part is padded, so 14 hours, 5 minutes and 9 seconds prints
            // as 14:5:9.
            paragraph = section.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":"
                + DateTime.Now.Minute.ToString() + ":"
                + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // Three breaks at the end of this paragraph leave blank space before the table.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Add a table
            Table table = section.AddTable();
            table.Format.Font.Size = 12;
            // A plain number converts to points in MigraDoc, so every cell gets a 0.25-point
            // border.
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Adicione colunas à sua tabela
            Column column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            column = table.AddColumn("4cm");
            column.Format.Alignment = ParagraphAlignment.Left;


            // Header row: two headings are literal text and two come from the Txt label methods.
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");

            // Each run flag becomes either the performed or the not-performed label text.
            string FlagIdentMotor = Rel_TesteIdentMotor ? TxtRealizado() : TxtNaoRealizado();
            string FlagFalh = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string FlagDesempenh = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string FlagExau = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagMax = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagMin = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagSens = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string FlagCircAr = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string FlagEscSist = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string FlagEscbomSist = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string FlagDrenagem = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagPrepar = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string FlagBomba = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string FlagValvAr = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string FlagInjet = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string FlagVarPress = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string FlagPurga = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string FlagValv4x2 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();

            // Entry order must match the order of titles in TestesDenox22, because the loop below
            // pairs them by index; the last two entries both follow Rel_TesteDosagem.
            string[] TestesFlags = { FlagEscbomSist, 
                                     FlagIdentMotor, 
                                     FlagDesempenh, 
                                     FlagVarPress,
                                     FlagInjet,
                                     FlagValv4x2,  
                                     FlagExau,
                                     FlagMax };

            // Three outcomes: "---" whenever the test was not run, whatever its approval flag
            // says; otherwise the approved or rejected label. Example: Rel_TesteDesemp false and
            // DesempenhoAprov true still give "---".
            string IsEscBomb = !Rel_TesteEscBom ? "---" : (EscBomba ? TxtAprovado() : TxtReprovado());
            string IsIdentMotor = !Rel_TesteIdentMotor ? "---" : (IdentifMotor ? TxtAprovado() : TxtReprovado());
            string IsCircAr = !Rel_TesteCircAr ? "---" : (CircArAprov ? TxtAprovado() : TxtReprovado());
            string IsDosg = !Rel_TesteDosagem ? "---" : (DosagemAprov ? TxtAprovado() : TxtReprovado());
            string IsDesemp = !Rel_TesteDesemp ? "---" : (DesempenhoAprov ? TxtAprovado() : TxtReprovado());
            string IsVarPress = !Rel_TesteVarPress ? "---" : (VarPress ? TxtAprovado() : TxtReprovado());
            string IsDosgFH4 = !Rel_TesteDosagemFH4 ? "---" : (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado());

            // Positions 0, 1, 4 and 5 are fixed at "---", so only the third, fourth, seventh and
            // eighth rows can show approved or rejected; the eighth row's approval comes from the
            // FH4 fields while its status comes from Rel_TesteDosagem.
            string[] Aprov = { "---", "---", IsDesemp,  IsVarPress,
                               "---", "---", IsDosg,    IsDosgFH4  };

            // The bound comes from TestesDenox22, but TestesFlags and Aprov hold eight entries
            // each, so TestesDenox22 must not be longer than eight or the indexing throws
            // IndexOutOfRangeException; with fewer titles the later entries are simply not shown.
            for (int i = 0; i < TestesDenox22.Length; i++)
            {
                Row rw = table.AddRow();
                rw.Cells[0].AddParagraph(TestesDenox22[i]);
                rw.Cells[1].AddParagraph(TestesFlags[i]);
                rw.Cells[2].AddParagraph(Aprov[i]);
                // The OBS cell gets an empty paragraph, so it is present but blank.
                rw.Cells[3].AddParagraph("");
            }

            // An empty centered paragraph with three breaks puts space between the table and the
            // signature line.
            paragraph = section.AddParagraph("");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // The underscores draw the signature line; the name paragraph below is centered under
            // it.
            paragraph = section.AddParagraph("__________________________________ ");
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;

            // The technician's name comes first, then the signature label text.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // Add an image
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            // Width and height are both set explicitly, at 250 by 100 points.
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            // Only the document model is returned; rendering to PDF is left to the caller.
            return document;
        }

        /// <summary>
        /// Builds a document with the same layout, fields and TestesDenox22 row titles as
        /// CreateDocumentDenox22, so a change to one report's layout has to be repeated here for
        /// the two to stay identical.
        /// </summary>
        private Document CreateDocumentDenox6HD()
        {
            // Create a new MigraDoc document
            Document document = new Document();

            // Add a section to the document
            Section section = document.AddSection();

            // Configurar o tamanho da página
            section.PageSetup.PageFormat = PageFormat.A4;

            // Add a paragraph to the section
            Paragraph paragraph = section.AddParagraph();

            // Configurar o estilo padrão
            Style style = document.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            // Add a title paragraph
            paragraph = section.AddParagraph(TxtTitleRelatorio());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 32;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.SpaceBefore = "0cm";  // Removendo espaço antes do parágrafo
            paragraph.Format.SpaceAfter = "0cm";

            // Add a title paragraph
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

            // Same unpadded day/month/year text as the other report, taken from the clock when
            // this method runs.
            paragraph = section.AddParagraph(TxtData() +
                DateTime.Now.Day.ToString() + "/" +
                DateTime.Now.Month.ToString() + "/" +
                DateTime.Now.Year.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();

            paragraph = section.AddParagraph(TxtInicioTeste()+Rel_InicioTeste);
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            // The end time is again the current clock, in unpadded 24-hour form such as 9:5:7.
            paragraph = section.AddParagraph(TxtFimTeste()+DateTime.Now.Hour.ToString() + ":"
                + DateTime.Now.Minute.ToString() + ":"
                + DateTime.Now.Second.ToString());
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();

            // Add a table
            Table table = section.AddTable();
            // Same 12-point table with 0.25-point borders and no left indent.
            table.Format.Font.Size = 12;
            table.Borders.Width = 0.25;
            table.Rows.LeftIndent = 0;

            // Adicione colunas à sua tabela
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

            string FlagIdentMotor = Rel_TesteIdentMotor ? TxtRealizado() : TxtNaoRealizado();
            string FlagFalh = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string FlagDesempenh = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string FlagExau = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagMax = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagMin = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagSens = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string FlagCircAr = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string FlagEscSist = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string FlagEscbomSist = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string FlagDrenagem = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string FlagPrepar = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string FlagBomba = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string FlagValvAr = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string FlagInjet = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string FlagVarPress = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string FlagPurga = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string FlagValv4x2 = Rel_TesteValv4x2 ? TxtRealizado() : TxtNaoRealizado();

            // Same eight-entry status order as the other report; it must line up index by index
            // with the TestesDenox22 titles.
            string[] TestesFlags = { FlagEscbomSist, 
                                     FlagIdentMotor, 
                                     FlagDesempenh, 
                                     FlagVarPress,
                                     FlagInjet,
                                     FlagValv4x2,  
                                     FlagExau,
                                     FlagMax };

            string IsEscBomb = !Rel_TesteEscBom ? "---" : (EscBomba ? TxtAprovado() : TxtReprovado());
            string IsIdentMotor = !Rel_TesteIdentMotor ? "---" : (IdentifMotor ? TxtAprovado() : TxtReprovado());
            string IsCircAr = !Rel_TesteCircAr ? "---" : (CircArAprov ? TxtAprovado() : TxtReprovado());
            string IsDosg = !Rel_TesteDosagem ? "---" : (DosagemAprov ? TxtAprovado() : TxtReprovado());
            string IsDesemp = !Rel_TesteDesemp ? "---" : (DesempenhoAprov ? TxtAprovado() : TxtReprovado());
            string IsVarPress = !Rel_TesteVarPress ? "---" : (VarPress ? TxtAprovado() : TxtReprovado());
            string IsDosgFH4 = !Rel_TesteDosagemFH4 ? "---" : (DosagemAprovFH4 ? TxtAprovado() : TxtReprovado());

            // Same fixed "---" slots at positions 0, 1, 4 and 5; only the third, fourth, seventh
            // and eighth rows carry an approval result.
            string[] Aprov = { "---", "---", IsDesemp,  IsVarPress,
                               "---", "---", IsDosg,    IsDosgFH4  };

            // The same length rule applies here: TestesDenox22 must have at most eight titles,
            // since TestesFlags and Aprov are indexed with its positions.
            for (int i = 0; i < TestesDenox22.Length; i++)
            {
                Row rw = table.AddRow();
                rw.Cells[0].AddParagraph(TestesDenox22[i]);
                rw.Cells[1].AddParagraph(TestesFlags[i]);
                rw.Cells[2].AddParagraph(Aprov[i]);
                rw.Cells[3].AddParagraph("");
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

            // The signature block and logo that follow match the other report: the name and label
            // are centered, then comes the 250 by 100 point image from the same fixed path.
            paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.Font.Size = 12;
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();


            // Add an image
            Image image = section.AddImage("C:/Hybrid/Data/logo.png");
            image.Left = ShapePosition.Center;
            image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
            image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);

            // The returned document is unrendered, like the one from CreateDocumentDenox22.
            return document;
        }
    }
}
