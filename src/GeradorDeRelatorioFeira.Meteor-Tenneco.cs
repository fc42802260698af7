/*
 * Builds, in memory, the MigraDoc documents for two printed test reports, one per board type, from
 * report fields and test flags held elsewhere in the partial class. Each method creates one A4
 * section and sets the document-wide Normal font. It then writes a title block, label-plus-value
 * lines, a four-column table of tests, a signature block and a logo, and returns the Document
 * unrendered. Table rows pair, by index, a test name from a class array with a status string and
 * an approval string computed here, so those arrays must line up. The date and the end time are
 * read from the clock when the method runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;

namespace PumpConection
{
    internal partial class GeradorDeRelatorioFeira
    {

//-------------------------------------------------------------------------------------------------------------------------------------//
//																																		|
//									Função para Gerar Relatório de teste da placa Denox22 / Meteor										|
//																																		|
//-------------------------------------------------------------------------------------------------------------------------------------//
		private Document CreateDocumentDenox22Meteor()
		{
			// Each call builds a fresh Document with a single section and shares nothing with the
			// other method.
			var document = new Document();

			var section = document.AddSection();
			section.PageSetup.PageFormat = PageFormat.A4;//Formato da folha
			// Adds an empty paragraph at the top of the section; the variable is reassigned at
			// once, so this only leaves a blank line above the title.
			var paragraph = section.AddParagraph();
			// Paragraphs refer to the Normal style rather than copying it, so this font reaches
			// every paragraph without its own font name, including the one added above.
			var style = document.Styles["Normal"];
			style.Font.Name = "Arial Unicode MS";
			paragraph = section.AddParagraph(TxtTitleRelatorio()); //Titulo do relatório (1 linha)
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 32;
			paragraph.Format.Font.Bold = true;
			// Zero spacing keeps the title tight; the next heading sets its own 1cm gaps above and
			// below.
			paragraph.Format.SpaceBefore = "0cm"; 
			paragraph.Format.SpaceAfter = "0cm"; 
			paragraph = section.AddParagraph(TxtTitleInfoVei());   //Titulo do segundo títutlo (2 linha)
			paragraph.Format.Font.Size = 16;
			paragraph.Format.Font.Bold = true;
			paragraph.Format.SpaceBefore = "1cm";
			paragraph.Format.SpaceAfter = "1cm";
//---------------------------------------//	------- Serposições dos Itens do Relatório ------	//-------------------------------------//
			paragraph.AddLineBreak();
			// The label and the value are concatenated with no separator added here; a null Rel_
			// field leaves just the label.
			paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente); //Nome do cliente 3ª linha
			paragraph.Format.Font.Size = 12;
			// A line break appended before the next AddParagraph sits at the end of this paragraph
			// and adds one blank line after it.
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);  //Placa do Veículo 4ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);  // Falha Alegada 5ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			// Section heading in 16pt bold with 1cm spacing, like the second title, separating
			// customer data from test data.
			paragraph = section.AddParagraph(TxtTestesRealizados());  // Resultados 6ª linha
			paragraph.Format.Font.Size = 16;
			paragraph.Format.Font.Bold = true;
			paragraph.Format.SpaceBefore = "1cm";
			paragraph.Format.SpaceAfter = "1cm";

			paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);  //Técnico Responsável 7ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);  // Serial Equipamento
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);  // Ordem do Serviço
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);  //Bomba Testada 8ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);  //Número da Peça 9ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			// Day, month and year are unpadded and joined in that order, so the fifth day of the
			// third month prints as 5/3/ followed by the year; this is when the document is built.
			paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() +"/"+ DateTime.Now.Month.ToString()+ "/" + DateTime.Now.Year.ToString()); //Data 12ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			// The start time is a stored value, while the end time below is read from the clock
			// now, so the end is the moment the report is built.
			paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste); //Horário Início 10ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			// Hour, minute and second are unpadded: 9 h 5 min 7 s prints as 9:5:7.
			paragraph = section.AddParagraph(TxtFimTeste() + (DateTime.Now.Hour.ToString() + ":" + (DateTime.Now.Minute).ToString() + ":" + (DateTime.Now.Second).ToString()) ); //Horário Fim 11ª linha
			paragraph.Format.Font.Size = 12;
			// Three trailing breaks leave space between the header block and the table.
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
//-----------------------------------------------------------------------Tabela--------------------------------------------------------//
			Table table = section.AddTable();  //Tabela
			table.Format.Font.Size = 12;   //Tamanho do texto dos testes, aprovações e OBS.
			// A bare number converts to a MigraDoc Unit in points, so borders are a quarter point
			// wide.
			table.Borders.Width = 0.25; //Largura das bordas da tabela

			table.Rows.LeftIndent ="0cm";
			// Four 4cm columns give a 16cm table; each column gets left alignment explicitly.
			Column column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			// The first row is the header; Status and OBS are fixed captions, the other two come
			// from the Txt calls.
			Row row = table.AddRow();
			row.Cells[0].AddParagraph(TxtTableTests()); //Cabeçalho Tabela Linha 1 COluna 1
			row.Cells[1].AddParagraph("Status"); 		//Cabeçalho Tabela Linha 1 COluna 2
			row.Cells[2].AddParagraph(TxtTableAprovacao()); //Cabeçalho Tabela Linha 1 COluna 3
			row.Cells[3].AddParagraph("OBS"); 			//Cabeçalho Tabela Linha 1 COluna 4

			// Status column: each flag maps to the realized or not-realized text; the numeric
			// suffixes only tell the variables apart.
			string statusTestDenox22Meteor3 = Rel_TesteDesemp == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor4 = Rel_TesteDosagem == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor9 = Rel_TesteEscSist == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor15 = Rel_TesteInjetor == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor16 = Rel_TesteVarPress == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor18 = Rel_TesteValv4x2 == true ? TxtRealizado() : TxtNaoRealizado();

			// This order fixes the table rows: EscSist, Desemp, VarPress, Injetor, Valv4x2,
			// Dosagem; TestesDenox22Meteor must list its names in the same order.
			string [] statusTestDenox22Meteor = new string[] {statusTestDenox22Meteor9, statusTestDenox22Meteor3, statusTestDenox22Meteor16, statusTestDenox22Meteor15, statusTestDenox22Meteor18, statusTestDenox22Meteor4};


			// Approval is three-way: a test not run shows ---, otherwise its approval flag picks
			// approved or rejected; for example Rel_TesteDosagem true with DosagemAprov false
			// gives the rejected text.
			string testStatus3 = Rel_TesteDosagem == false ? "---" : DosagemAprov == true ? TxtAprovado() : TxtReprovado();
			string testStatus4 = Rel_TesteDesemp == false ? "---" : DesempenhoAprov == true ? TxtAprovado() : TxtReprovado();
			string testStatus5 = Rel_TesteVarPress == false ? "---" : VarPress == true ? TxtAprovado() : TxtReprovado();
			// Only indices 1, 2 and 5 (Desemp, VarPress, Dosagem) carry an approval; the other
			// rows always show ---.
			string [] statusDenox22Meteor = new string[] {"---", testStatus4, testStatus5, "---", "---", testStatus3};




			// The loop is bounded by TestesDenox22Meteor.Length but also indexes the two
			// six-element arrays, so more than six names throws IndexOutOfRangeException and fewer
			// simply drops rows.
			for (int i = 0; i < TestesDenox22Meteor.Length; i++)
			{
				Row Testes = table.AddRow();
				Testes.Cells[0].AddParagraph(TestesDenox22Meteor[i]);
				Testes.Cells[1].AddParagraph(statusTestDenox22Meteor[i]);
				Testes.Cells[2].AddParagraph(statusDenox22Meteor[i]);
				// The OBS cell is left blank on every row.
				Testes.Cells[3].AddParagraph("");
			}

			// A centred paragraph after the table whose three breaks push the signature line away
			// from the table.
			paragraph = section.AddParagraph(""); //Linha em branco
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12; 
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph("__________________________________ "); //Linha para Asssinatura
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12;
			// The technician name comes first, with the signature text appended after it.
			paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); // Nome que está logado no PC responsável pela aprovação
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();

			// Fixed absolute path; the file must exist there wherever the document is rendered.
			var image = section.AddImage("C:/Hybrid/Data/logo.png");  //Imagem da logo.
			image.Left = ShapePosition.Center;
			// Width and height are both set, so the logo is drawn at 250 by 100 points whatever
			// the proportions of the source image.
			image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
			image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
			return document;
		}

//-------------------------------------------------------------------------------------------------------------------------------------//
//																																		|
//									Função para Gerar Relatório de teste da placa Tenneco												|
//																																		|
//-------------------------------------------------------------------------------------------------------------------------------------//
		private Document CreateDocumentTenneco()
		{
			// Same page layout as the Denox22/Meteor report up to the table; only the test rows
			// and the flags behind them differ.
			var document = new Document();

			var section = document.AddSection();
			section.PageSetup.PageFormat = PageFormat.A4;//Formato da folha
			var paragraph = section.AddParagraph();
			var style = document.Styles["Normal"];
			style.Font.Name = "Arial Unicode MS";
			paragraph = section.AddParagraph(TxtTitleRelatorio()); //Titulo do relatório (1 linha)
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 32;
			paragraph.Format.Font.Bold = true;
			paragraph.Format.SpaceBefore = "0cm";
			paragraph.Format.SpaceAfter = "0cm";
			paragraph = section.AddParagraph(TxtTitleInfoVei());   //Titulo do segundo títutlo (2 linha)
			paragraph.Format.Font.Size = 16;
			paragraph.Format.Font.Bold = true;
			paragraph.Format.SpaceBefore = "1cm";
			paragraph.Format.SpaceAfter = "1cm";
//---------------------------------------//	------- Serposições dos Itens do Relatório ------	//-------------------------------------//
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtNomeCliente() + Rel_Nome_Cliente); //Nome do cliente 3ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtPlacaVeiculo() + Rel_Placa);  //Placa do Veículo 4ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtObservacoes() + Rel_FalhaAlegada);  // Falha Alegada 5ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtTestesRealizados());  // Resultados 6ª linha
			paragraph.Format.Font.Size = 16;
			paragraph.Format.Font.Bold = true;
			paragraph.Format.SpaceBefore = "1cm";
			paragraph.Format.SpaceAfter = "1cm";

			paragraph = section.AddParagraph(TxtTecnicoResponsavel() + Rel_Nome_Tecnico);  //Técnico Responsável 7ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtSerialEquipamento() + Rel_Serial);  // Serial Equipamento
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtOrdemServico() + Rel_Ordem);  // Ordem do Serviço
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtBombaTestada() + Rel_Bomba);  //Bomba Testada 8ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtNumPeca() + Rel_Peca);  //Número da Peça 9ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtData() + DateTime.Now.Day.ToString() +"/"+ DateTime.Now.Month.ToString()+ "/" + DateTime.Now.Year.ToString()); //Data 12ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtInicioTeste() + Rel_InicioTeste); //Horário Início 10ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph = section.AddParagraph(TxtFimTeste() + (DateTime.Now.Hour.ToString() + ":" + (DateTime.Now.Minute).ToString() + ":" + (DateTime.Now.Second).ToString())); //Horário Fim 11ª linha
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
//-----------------------------------------------------------------------Tabela--------------------------------------------------------//
			Table table = section.AddTable();  //Tabela
			table.Format.Font.Size = 12;   //Tamanho do texto dos testes, aprovações e OBS.
			table.Borders.Width = 0.25; //Largura das bordas da tabela

			table.Rows.LeftIndent = "0cm";
			Column column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			column = table.AddColumn("4cm");
			column.Format.Alignment = ParagraphAlignment.Left;

			Row row = table.AddRow();
			row.Cells[0].AddParagraph(TxtTableTests()); //Cabeçalho Tabela Linha 1 COluna 1
			row.Cells[1].AddParagraph("Status"); 		//Cabeçalho Tabela Linha 1 COluna 2
			row.Cells[2].AddParagraph(TxtTableAprovacao()); //Cabeçalho Tabela Linha 1 COluna 3
			row.Cells[3].AddParagraph("OBS"); 			//Cabeçalho Tabela Linha 1 COluna 4

			// These five flags feed the Status column, one per row, in the order the array below
			// fixes.
			string statusTestDenox22Meteor10 = Rel_TesteEscBom == true ? TxtRealizado() : TxtNaoRealizado();  // Lista para status dos Testes
			string statusTestDenox22Meteor13 = Rel_TesteBomba == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor15 = Rel_TesteInjetor == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor30 = Rel_TesteDosagem12V == true ? TxtRealizado() : TxtNaoRealizado();
			string statusTestDenox22Meteor31 = Rel_TesteDosagem24V == true ? TxtRealizado() : TxtNaoRealizado();

			// Row order: EscBom, Bomba, Injetor, Dosagem12V, Dosagem24V; TestesTenneco must list
			// its names in the same order.
			string[] StatusTestTenneco = new string[] { statusTestDenox22Meteor10, statusTestDenox22Meteor13, statusTestDenox22Meteor15, statusTestDenox22Meteor30, statusTestDenox22Meteor31};


			// Same three-way rule as in the other report: --- when the test was not run, otherwise
			// approved or rejected from its approval flag.
			string testStatus4 = Rel_TesteDesemp == false ? "---" : DesempenhoAprov == true ? TxtAprovado() : TxtReprovado(); //Coluna Aprovação do da Tabela (Lista)
			// The 12V and 24V dosing rows each take their run flag and approval flag from the
			// matching voltage.
			string testStatus7 = Rel_TesteDosagem12V == false ? "---" : Dosagem12VAprov == true ? TxtAprovado() : TxtReprovado();
			string testStatus8 = Rel_TesteDosagem24V == false ? "---" : Dosagem24VAprov == true ? TxtAprovado() : TxtReprovado();
			

			// Index-aligned with StatusTestTenneco: row 1 takes its approval from Rel_TesteDesemp
			// and DesempenhoAprov, rows 3 and 4 from the 12V and 24V results, and rows 0 and 2
			// always show ---.
			string[] statusDenox22MeteorT = new string[] { "---", testStatus4, "---", testStatus7, testStatus8 }; // Colunas Aprovação

			// Same bound rule as the other report: TestesTenneco may hold at most five names, or
			// the array lookups throw.
			for (int i = 0; i < TestesTenneco.Length; i++)
			{
				Row Testes = table.AddRow();
				Testes.Cells[0].AddParagraph(TestesTenneco[i]);
				Testes.Cells[1].AddParagraph(StatusTestTenneco[i]);
				Testes.Cells[2].AddParagraph(statusDenox22MeteorT[i]);
				Testes.Cells[3].AddParagraph("");
			}

			paragraph = section.AddParagraph(""); //Linha em branco
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();
			// Underscores form the signature line, centred above the technician name.
			paragraph = section.AddParagraph("__________________________________ "); //Linha para Asssinatura
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12;
			paragraph = section.AddParagraph(Rel_Nome_Tecnico + TxtTecnicoResponsavelAssin()); // Nome que está logado no PC responsável pela aprovação
			paragraph.Format.Alignment = ParagraphAlignment.Center;
			paragraph.Format.Font.Size = 12;
			paragraph.AddLineBreak();
			paragraph.AddLineBreak();

			// Same fixed logo path and 250 by 100 point size as the Denox22/Meteor report.
			var image = section.AddImage("C:/Hybrid/Data/logo.png");  //Imagem da logo.
			image.Left = ShapePosition.Center;
			image.Width = MigraDoc.DocumentObjectModel.Unit.FromPoint(250);
			image.Height = MigraDoc.DocumentObjectModel.Unit.FromPoint(100);
			return document;
		}

	}
}
