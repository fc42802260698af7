/*
 * Builds MigraDoc report documents for three test profiles, one method per profile. Each method
 * produces a single A4 section in this order: a centered title, a block of label-plus-value header
 * lines, a four-column results table, a signature line and a logo. All three read the same shared
 * report fields of the partial class and the Txt helpers for labels, so those fields must be set
 * before a method is called. The methods mostly differ in the test-name array they loop over and
 * the two parallel arrays of status and approval text built to match it. Each call returns a new
 * Document.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using System;

namespace PumpConection
{
    partial class GeradorDeRelatorioFeira
    {
        /// <summary>
        /// Builds the report for the MF3 profile: header data, then one table row per entry in
        /// TestesBradetoFase3, the signature line and the logo. The document is only built here.
        /// Rendering and saving to PDF are left to the caller.
        /// </summary>
        private Document CreateDocumentMF3()
        {
            //Inicialização do relatório.
            Document documento = new Document();
            // Everything below goes into this one section in call order, so moving a call moves
            // its element on the page.
            Section secao = documento.AddSection();
            //Tamanho da página.
            secao.PageSetup.PageFormat = PageFormat.A4;

            //Definindo a fonte dos textos.
            Paragraph paragrafo = secao.AddParagraph();
            Style style = documento.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            //TÍTULO DO RELATÓRIO:
            paragrafo = secao.AddParagraph(TxtTitleRelatorio());
            // Only the title is centered among the header lines; the field paragraphs below keep
            // the default left alignment.
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 32;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO

            // Zero spacing keeps the title close to the empty top paragraph; the gap below it
            // comes from the next heading's 1cm SpaceBefore.
            paragrafo.Format.SpaceBefore = "0cm";
            paragrafo.Format.SpaceAfter = "0cm";

            //TÍTULO ITEM 1:
            paragrafo = secao.AddParagraph(TxtTitleInfoVei());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //QUEBRA DE LINHA: 
            paragrafo.AddLineBreak();

            //PARAGRAFO NOME DO CLIENTE: 
            paragrafo = secao.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PLACA DO VEÍCULO: 
            paragrafo = secao.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PROBLEMA ALEGADO: 
            paragrafo = secao.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //TÍTULO ITEM 2:
            paragrafo = secao.AddParagraph(TxtTestesRealizados());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //PARAGRAFO NOME DO TÉCNICO: 
            paragrafo = secao.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO SERIAL EQUIPAMENTO: 
            paragrafo = secao.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO ORDEM DE SERVIÇO: 
            paragrafo = secao.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO BOMBA TESTADA: 
            paragrafo = secao.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO NUM. DA PEÇA: 
            paragrafo = secao.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO DATA: 
            paragrafo = secao.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            // The start time is printed exactly as stored in Rel_InicioTeste, with no formatting
            // applied here.
            paragrafo = secao.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            // The end time is the clock at the moment the document is built, not a stored value.
            // Components are not padded, so 9 hours, 5 minutes, 7 seconds prints as 9:5:7.
            paragrafo = secao.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragrafo.Format.Font.Size = 12;

            // Three breaks inside the end-time paragraph leave vertical space before the table.
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            Table tabela = secao.AddTable();
            tabela.Format.Font.Size = 12;
            // A plain double converts to a MigraDoc Unit in points, so this is a 0.25-point border
            // on every cell.
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            //ADICIONANDO COLUNAS.
            //COLUNAS E LINHA.
            Column coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            // Header row order is test name, performed status, approval and OBS, the same cell
            // order every data row fills.
            Row row = tabela.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            //ADICIONANDO RESULTADOS.
            //ADICIONANDO LINHAS BASEADAS NOS NOMES DOS TESTES E RESULTADOS.
            //VERIFICAÇÃO DOS RESULTADOS
            string Info_Teste_1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_3 = Rel_TesteDesemp ? TxtRealizado() :TxtNaoRealizado();
            string Info_Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_5= Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_6 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_7 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_8 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_9 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_10 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_11 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_12 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_13 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_14 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_15 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_16 = Rel_TesteValvPRV ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_17 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_18 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();

            string Info_Teste_20 = Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();

            // Status column order by index: Rel_TesteEscBom, Rel_TesteInjetor, Rel_TesteDesemp,
            // Rel_TesteDosagem, Rel_TesteValvPRV. TestesBradetoFase3 must list its names in this
            // same order, or each status appears next to the wrong test name.
            string[] Rel_aprov = new string[] {Info_Teste_10, Info_Teste_15, Info_Teste_3, Info_Teste_4, Info_Teste_16};
                    
            string Info_ESB = Rel_TesteEscBom == false ? "---" : EscBomba ? TxtAprovado() : TxtReprovado();
            // This rule has three outcomes. If Rel_TesteDosagem is false, the result is "---"
            // whatever DosagemAprov holds. If Rel_TesteDosagem is true, DosagemAprov true gives
            // the approved label and false gives the rejected label.
            string Info_DOS = Rel_TesteDosagem == false ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            string Info_DES = Rel_TesteDesemp == false ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            string Info_VPRV = Rel_TesteValvPRV == false ? "---" : ValvPRVAprov ? TxtAprovado() : TxtReprovado();

            // The first two rows carry no approval result and always show "---". Only indices 2 to
            // 4 show approved, rejected or not run.
            string[] Rel_aprov_info = new string[] { "---", "---",  Info_DES, Info_DOS, Info_VPRV };

            // Each nested conditional groups from the right. For the third entry, Rel_TesteEscBom
            // false gives "--" regardless of EscorvaLorvenia2CSCentral. Rel_TesteEscBom true with
            // that flag false gives "Sem Central".
            string[] info_central = new string[] { Rel_TesteIdent ? "Com Central" : "--",
                                                   Rel_TesteFalhas == true ? "Com Central" :  "--",
                                                   Rel_TesteEscBom ? EscorvaLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--",
                                                   Rel_TesteInjetor ? "Com ou Sem" : "--",
                                                   Rel_TesteDesemp ? DesempenhoLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--",
                                                   Rel_TesteDosagem ? DosagemLorvenia2CSCentral ? "Com Central" : "Sem Central" : "--",
                                                   Rel_TesteSensores ? "Com Central" : "--",
                                                   Rel_CheckCircuito ? "Com Central" : "--"};

            // Rel_aprov and Rel_aprov_info are read at the same index i as TestesBradetoFase3, so
            // each must have at least TestesBradetoFase3.Length entries (5 here), in the same
            // order as the test names. If a name is added without extending both arrays, this loop
            // throws IndexOutOfRangeException.
            for (int i = 0; i < TestesBradetoFase3.Length; i++)
            {
                // Each iteration appends one row below the header, so rows appear in array order.
                Row row_tab = tabela.AddRow();
                row_tab.Cells[0].AddParagraph(TestesBradetoFase3[i]);
                row_tab.Cells[1].AddParagraph(Rel_aprov[i]);
                row_tab.Cells[2].AddParagraph(Rel_aprov_info[i]);
                // The OBS cell gets an empty paragraph, leaving a blank observations cell in every
                // row.
                row_tab.Cells[3].AddParagraph("");
            }

            // This empty centered paragraph with three breaks spaces the signature block away from
            // the table.
            paragrafo = secao.AddParagraph("");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            // The underscore run forms the signature line, and the name paragraph printed under it
            // follows.
            paragrafo = secao.AddParagraph("__________________________________ ");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            // The technician name comes first, then the TxtTecnicoResponsavelAssin text, with
            // nothing inserted between them.
            paragrafo = secao.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            // These two breaks end the name paragraph with blank lines, which separate it from the
            // logo added next.
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            // AddImage only records this absolute path. The file is read when the document is
            // rendered, so a missing logo surfaces there, not in this method.
            string pathLogo = @"C:/Hybrid/Data/logo.png";
            var img = secao.AddImage(pathLogo);
            // ShapePosition.Center centers the image horizontally; vertically it follows the
            // signature paragraph in the section flow.
            img.Left = ShapePosition.Center;
            // Definir tamanho do logo na página
            img.Width = Unit.FromPoint(250);
            // 250 by 100 points is about 8.8 by 3.5 cm on the page.
            img.Height = Unit.FromPoint(100);

            // Nothing is cached, so each call reflects the current field values and the current
            // clock.
            return documento;
        }

        /// <summary>
        /// Builds the VW380 report with the same header, signature and logo layout as
        /// CreateDocumentMF3, but with a four-row results table driven by TestesVW380.
        /// </summary>
        private Document CreateDocumentVW380()
        {
            //Inicialização do relatório.
            Document documento = new Document();
            Section secao = documento.AddSection();
            //Tamanho da página.
            secao.PageSetup.PageFormat = PageFormat.A4;

            //Definindo a fonte dos textos.
            Paragraph paragrafo = secao.AddParagraph();
            // As in the MF3 report, this style change applies to the whole document, including the
            // empty paragraph already added.
            Style style = documento.Styles["Normal"];
            style.Font.Name = "Arial Unicode MS";

            //TÍTULO DO RELATÓRIO:
            paragrafo = secao.AddParagraph(TxtTitleRelatorio());
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 32;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO

            paragrafo.Format.SpaceBefore = "0cm";
            paragrafo.Format.SpaceAfter = "0cm";

            //TÍTULO ITEM 1:
            paragrafo = secao.AddParagraph(TxtTitleInfoVei());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //QUEBRA DE LINHA: 
            paragrafo.AddLineBreak();

            //PARAGRAFO NOME DO CLIENTE: 
            paragrafo = secao.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PLACA DO VEÍCULO: 
            paragrafo = secao.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PROBLEMA ALEGADO: 
            paragrafo = secao.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //TÍTULO ITEM 2:
            paragrafo = secao.AddParagraph(TxtTestesRealizados());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //PARAGRAFO NOME DO TÉCNICO: 
            paragrafo = secao.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO SERIAL EQUIPAMENTO: 
            paragrafo = secao.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO ORDEM DE SERVIÇO: 
            paragrafo = secao.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO BOMBA TESTADA: 
            paragrafo = secao.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO NUM. DA PEÇA: 
            paragrafo = secao.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO DATA: 
            paragrafo = secao.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            paragrafo = secao.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            // This is the build-time clock again, so building the report later shifts the printed
            // end time.
            paragrafo = secao.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragrafo.Format.Font.Size = 12;

            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            Table tabela = secao.AddTable();
            tabela.Format.Font.Size = 12;
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            //ADICIONANDO COLUNAS.
            //COLUNAS E LINHA.
            Column coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            // The header row must keep the same four cells as the data rows, because the loop
            // below fills indices 0 to 3.
            Row row = tabela.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            //ADICIONANDO RESULTADOS.
            //ADICIONANDO LINHAS BASEADAS NOS NOMES DOS TESTES E RESULTADOS.
            //VERIFICAÇÃO DOS RESULTADOS
            string Info_Teste_1 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_2 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();

            // Index i of this array is the status for TestesVW380[i], so its order must match that
            // name list.
            string[] Rel_aprov = new string[] { Info_Teste_1, Info_Teste_2, Info_Teste_3, Info_Teste_4 };

            string Info_ESB = Rel_TesteEscBom == false ? "---" : EscBomba ? TxtAprovado() : TxtReprovado();
            string Info_DOS = Rel_TesteDosagem == false ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            // Three-state result: Rel_TesteDesemp false gives "---". Otherwise DesempenhoAprov
            // picks the approved or the rejected label.
            string Info_DES = Rel_TesteDesemp == false ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();

            // The first two rows always show "---" for approval. Index 2 holds the performance
            // result and index 3 the dosing result.
            string[] Rel_aprov_info = new string[] { "---", "---", Info_DES, Info_DOS };

            // Both parallel arrays hold exactly 4 entries, so TestesVW380 may hold at most 4
            // names, in the flag order above. A fifth name throws IndexOutOfRangeException at
            // Rel_aprov[4].
            for (int i = 0; i < TestesVW380.Length; i++)
            {
                Row row_tab = tabela.AddRow();
                row_tab.Cells[0].AddParagraph(TestesVW380[i]);
                row_tab.Cells[1].AddParagraph(Rel_aprov[i]);
                row_tab.Cells[2].AddParagraph(Rel_aprov_info[i]);
                // Empty OBS cell, matching the other reports.
                row_tab.Cells[3].AddParagraph("");
            }

            // These breaks space the signature block away from the table, as in the other reports.
            paragrafo = secao.AddParagraph("");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            paragrafo = secao.AddParagraph("__________________________________ ");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            // Name followed by the TxtTecnicoResponsavelAssin text, centered under the signature
            // line.
            paragrafo = secao.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            // This is the same fixed path as the other reports, and the file is only read when the
            // document is rendered.
            string pathLogo = @"C:/Hybrid/Data/logo.png";
            var img = secao.AddImage(pathLogo);
            img.Left = ShapePosition.Center;
            // Definir tamanho do logo na página
            img.Width = Unit.FromPoint(250);
            // The logo gets the same fixed 250 by 100 point box as the MF3 report.
            img.Height = Unit.FromPoint(100);

            // A new Document is returned on each call, reflecting the field values and clock at
            // that moment.
            return documento;
        }

        /// <summary>
        /// Same layout as CreateDocumentMF3, with the seven-row IxranoSuper test list, including
        /// the separate 24V and 12V dosing rows.
        /// </summary>
        private Document CreateDocumentIxranoSuper()
        {
            //Inicialização do relatório.
            Document documento = new Document();
            Section secao = documento.AddSection();
            //Tamanho da página.
            secao.PageSetup.PageFormat = PageFormat.A4;

            //Definindo a fonte dos textos.
            Paragraph paragrafo = secao.AddParagraph();
            Style style = documento.Styles["Normal"];
            // The font is applied through the Normal style, so paragraphs added before and after
            // this line all pick it up at render time.
            style.Font.Name = "Arial Unicode MS";

            //TÍTULO DO RELATÓRIO:
            paragrafo = secao.AddParagraph(TxtTitleRelatorio());
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 32;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO

            paragrafo.Format.SpaceBefore = "0cm";
            paragrafo.Format.SpaceAfter = "0cm";

            //TÍTULO ITEM 1:
            paragrafo = secao.AddParagraph(TxtTitleInfoVei());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //QUEBRA DE LINHA: 
            paragrafo.AddLineBreak();

            //PARAGRAFO NOME DO CLIENTE: 
            paragrafo = secao.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PLACA DO VEÍCULO: 
            paragrafo = secao.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO PROBLEMA ALEGADO: 
            paragrafo = secao.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //TÍTULO ITEM 2:
            paragrafo = secao.AddParagraph(TxtTestesRealizados());
            paragrafo.Format.Font.Size = 16;                    //TAMANHO DO TEXTO
            paragrafo.Format.Font.Bold = true;                  //TEXTO EM NEGRITO
            paragrafo.Format.SpaceBefore = "1cm";
            paragrafo.Format.SpaceAfter = "1cm";

            //PARAGRAFO NOME DO TÉCNICO: 
            paragrafo = secao.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO SERIAL EQUIPAMENTO: 
            paragrafo = secao.AddParagraph(TxtSerialEquipamento() + Rel_Serial);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO ORDEM DE SERVIÇO: 
            paragrafo = secao.AddParagraph(TxtOrdemServico() + Rel_Ordem);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO BOMBA TESTADA: 
            paragrafo = secao.AddParagraph(TxtBombaTestada() + Rel_Bomba);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO NUM. DA PEÇA: 
            paragrafo = secao.AddParagraph(TxtNumPeca() + Rel_Peca);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            //PARAGRAFO DATA: 
            paragrafo = secao.AddParagraph(TxtData() + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            paragrafo = secao.AddParagraph(TxtInicioTeste() + Rel_InicioTeste);
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();

            // The end time is taken when the document is built, with hours, minutes and seconds
            // unpadded.
            paragrafo = secao.AddParagraph(TxtFimTeste() + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
            paragrafo.Format.Font.Size = 12;

            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            Table tabela = secao.AddTable();
            tabela.Format.Font.Size = 12;
            tabela.Borders.Width = 0.25;
            tabela.Rows.LeftIndent = 0;

            //ADICIONANDO COLUNAS.
            //COLUNAS E LINHA.
            Column coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            coluna = tabela.AddColumn("4cm");
            coluna.Format.Alignment = ParagraphAlignment.Left;

            // Header cells follow the same order as the data cells filled in the loop below.
            Row row = tabela.AddRow();
            row.Cells[0].AddParagraph(TxtTableTests());
            row.Cells[1].AddParagraph("Status");
            row.Cells[2].AddParagraph(TxtTableAprovacao());
            row.Cells[3].AddParagraph("OBS");
            //ADICIONANDO RESULTADOS.
            //ADICIONANDO LINHAS BASEADAS NOS NOMES DOS TESTES E RESULTADOS.
            //VERIFICAÇÃO DOS RESULTADOS
            string Info_Teste_1 = Rel_TesteIdent ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_2 = Rel_TesteFalhas ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_3 = Rel_TesteDesemp ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_4 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_5= Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_6 = Rel_TesteDosagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_7 = Rel_TesteSensores ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_8 = Rel_TesteCircAr ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_9 = Rel_TesteEscSist ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_10 = Rel_TesteEscBom ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_11 = Rel_TesteDrenagem ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_12 = Rel_TestePreparacao ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_13 = Rel_TesteBomba ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_14 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_15 = Rel_TesteInjetor ? TxtRealizado() : TxtNaoRealizado();
            // In this method Info_Teste_16 reads Rel_TesteValvAr, so the third status row reflects
            // that flag.
            string Info_Teste_16 = Rel_TesteValvAr ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_17 = Rel_TesteVarPress ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_18 = Rel_TestePurga ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_19 = Rel_CheckCircuito ? TxtRealizado() : TxtNaoRealizado();
            string Info_Teste_20 = Rel_TesteValvPRV ? TxtRealizado() : TxtNaoRealizado();

            // Seven status entries in order: Rel_TesteEscBom, Rel_TesteInjetor, Rel_TesteValvAr,
            // Rel_TesteDesemp and Rel_TesteDosagem, then the 24V and 12V dosing flags evaluated
            // inline.
            string[] Rel_aprov = new string[] {Info_Teste_10, Info_Teste_15, Info_Teste_16, Info_Teste_3, Info_Teste_4, Rel_TesteDosagem24V ? TxtRealizado() : TxtNaoRealizado(),
                Rel_TesteDosagem12V ? TxtRealizado() : TxtNaoRealizado()};
                                       
            string Info_DES = Rel_TesteDesemp == false ? "---" : DesempenhoAprov ? TxtAprovado() : TxtReprovado();
            string Info_DOS = Rel_TesteDosagem == false ? "---" : DosagemAprov ? TxtAprovado() : TxtReprovado();
            // The 24V and 12V rows follow the same three-state rule as the other results. For
            // example, Rel_TesteDosagem12V true with Dosagem12VAprov false gives the rejected
            // label, and Rel_TesteDosagem12V false gives "---".
            string Info_DOSVDJ = Rel_TesteDosagem24V == false ? "---" : Dosagem24VAprov ? TxtAprovado() : TxtReprovado();
            string Info_DOSVDC = Rel_TesteDosagem12V == false ? "---" : Dosagem12VAprov ? TxtAprovado() : TxtReprovado();

            // Three fixed "---" entries cover the first three rows. Indices 3 to 6 hold
            // performance, dosing, 24V dosing and 12V dosing, matching Rel_aprov index by index.
            string[] Rel_aprov_info = new string[] { "---", "---", "---", Info_DES, Info_DOS, Info_DOSVDJ, Info_DOSVDC };

            // Row i pairs TestesIxranoSuper[i] with Rel_aprov[i] and Rel_aprov_info[i]. Both
            // arrays hold 7 entries, so TestesIxranoSuper may hold at most 7 names, in the
            // matching order.
            for (int i = 0; i < TestesIxranoSuper.Length; i++)
            {
                Row row_tab = tabela.AddRow();
                row_tab.Cells[0].AddParagraph(TestesIxranoSuper[i]);
                row_tab.Cells[1].AddParagraph(Rel_aprov[i]);
                row_tab.Cells[2].AddParagraph(Rel_aprov_info[i]);
                // The OBS cell is left empty in each row.
                row_tab.Cells[3].AddParagraph("");
            }

            paragrafo = secao.AddParagraph("");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();

            paragrafo = secao.AddParagraph("__________________________________ ");
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            // The technician name is placed under the signature line, followed by the
            // TxtTecnicoResponsavelAssin text.
            paragrafo = secao.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin());
            paragrafo.Format.Alignment = ParagraphAlignment.Center; //ALINHAMENTO PARAGRAFO
            paragrafo.Format.Font.Size = 12;

            paragrafo.AddLineBreak();
            paragrafo.AddLineBreak();
            // The logo path is stored as is, and the file is read only when the document is
            // rendered.
            string pathLogo = @"C:/Hybrid/Data/logo.png";
            var img = secao.AddImage(pathLogo);
            img.Left = ShapePosition.Center;
            // Definir tamanho do logo na página
            img.Width = Unit.FromPoint(250);
            // 250 by 100 points, about 8.8 by 3.5 cm, the same as the other two reports.
            img.Height = Unit.FromPoint(100);

            // The returned document is complete but not yet rendered.
            return documento;
        }
    }
}
