/*
 * Drives the VW xx.380 pump test screen and turns serial-port readings into labels, gauges, charts
 * and report results. A click on a test button goes through Gen_Button_Method, which shows the
 * test's panel, binds a single test routine to DelegadoDeTeste, and sets InfoAtual and TesteAtual.
 * UpdateTesteAtual derives MsgTesteAtual from TesteAtual, and TesteIniciado uses that code to mark
 * tests in the report. The Update* methods take readings in which 9999 means "no value", add them
 * to the shared Graph queues and redraw one chart. TestEnd and DosageEnd write to the port, clear
 * areInTest, judge the result from InfoAtual and show a pass, fail, end or error dialog.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PumpConection
{
	public partial class FormVW380 : Form
	{
		/// <summary>
		/// Selects a test for the given button and panel; s_central adds the "_s_central" suffix to
		/// the stored test name so that the same handler can be chosen under either key. Nothing
		/// changes while areInTest is set.
		/// </summary>
		private void Gen_Button_Method(Button button, Panel panel, bool s_central = false)
		{
			Chart chart = null;
			if (areInTest)
			{
				System.Media.SystemSounds.Beep.Play();
				MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
				return;
			}
			// When s_central is true, TesteAtual holds the name plus the suffix, so it never
			// equals button.Name and this block runs again on every click of that button.
			if (TesteAtual != button.Name)
			{
				string text = (s_central ? "_s_central" : "");
				TesteAtual = button.Name + text;
				Reset_Buttons_Background();
				// The pressure calibration button has no highlight of its own, so
				// BTN_TesteCalibracao is shown in yellow in its place.
				if (button.Name != "BTN_TesteCalibracaoPressao")
				{
					button.BackColor = Color.Yellow;
				}
				else
				{
					BTN_TesteCalibracao.BackColor = Color.Yellow;
				}
				PNLSwapper.PanelSwap(panel);
				// Setting the delegate to null before the switch leaves at most one test routine
				// bound after "+=". A name with no matching case leaves it null.
				DelegadoDeTeste = null;
				BTN_TesteStartStop.Enabled = true;
				switch (TesteAtual)
				{
					case "BTN_TesteInjetor_s_central":
					case "BTN_TesteInjetor":
						InfoAtual = "VW380Injetor";
						DelegadoDeTeste += new FuncDelegateTeste(testes.Injetor);
						break;
					case "BTN_TesteEscorvaBomba_s_central":
					case "BTN_TesteEscorvaBomba":
						InfoAtual = "VW380Escorva";
						DelegadoDeTeste += new FuncDelegateTeste(testes.EscorvaDaBomba);
						chart = CHART_EscBomba;
						break;
					case "BTN_TesteDesempenho_s_central":
					case "BTN_TesteDesempenho":
						InfoAtual = "VW380Desempenho";
						DelegadoDeTeste += new FuncDelegateTeste(testes.Desempenho);
						chart = CHART_Desp;
						break;
					case "BTN_NovoTeste_s_central":
					case "BTN_NovoTeste":
						InfoAtual = "VW380ValvulaPRV";
						DelegadoDeTeste += new FuncDelegateTeste(testes.ValvulaPRV);
						chart = CHART_ValvPRV;
						break;
					case "BTN_TesteIdentif":
						InfoAtual = "VW380Identificacao";
						DelegadoDeTeste += new FuncDelegateTeste(testes.Identificacao);
						break;
					case "BTN_TesteDosagemAlta_s_central":
					case "BTN_TesteDosagemAlta":
						InfoAtual = "VW380Dosagem";
						DelegadoDeTeste += new FuncDelegateTeste(testes.DosagemBaixa);
						break;
					case "BTN_TesteVacuo":
						InfoAtual = "VW380Vacuo";
						DelegadoDeTeste += new FuncDelegateTeste(testes.TesteVacuo);
						chart = CHART_Vacuo;
						break;
					case "BTN_TestePressurizacao":
						InfoAtual = "VW380Pressurizacao";
						DelegadoDeTeste += new FuncDelegateTeste(testes.TestePressurizacao);
						chart = CHART_Pressurizacao;
						break;
					case "BTN_TesteFalhas":
						InfoAtual = "VW380Falhas";
						DelegadoDeTeste += new FuncDelegateTeste(testes.Falhas);
						// The fault screen is not started with the start/stop button, so the
						// button is disabled here. The label set below reads ApagarFalhas for this
						// one test.
						BTN_TesteStartStop.Enabled = false;
						break;
					case "BTN_TesteSensor":
						InfoAtual = "VW380Sensores";
						DelegadoDeTeste += new FuncDelegateTeste(testes.SensoresLeitura);
						break;
					case "btnCheckCircuitoCentral":
						InfoAtual = "VW380Calibracao";
						DelegadoDeTeste += new FuncDelegateTeste(testes.CheckCircAcionamento);
						break;
				}
				// Only the cases that set a chart (priming, performance, PRV, vacuum,
				// pressurization) get their chart reset. The other screens keep whatever their
				// chart already shows.
				if (chart != null)
				{
					AwakeChart(chart);
				}
				BTN_TesteStartStop.Text = ((!(button.Name == "BTN_TesteFalhas")) ? Traducao.Termos.Iniciar() : Traducao.Termos.ApagarFalhas());
			}
			// These three calls run on every valid click, including a repeat click on the test
			// already selected, so the test state and labels are reset and MsgTesteAtual is worked
			// out again from TesteAtual.
			testes.NewTest();
			testes.resetLabels();
			UpdateTesteAtual();
		}

		/// <summary>
		/// Puts each test button back to OriginalColor before the new selection is highlighted in
		/// yellow.
		/// </summary>
		private void Reset_Buttons_Background()
		{
			BTN_TesteIdentif.BackColor = OriginalColor;
			BTN_TesteCircAr.BackColor = OriginalColor;
			BTN_TesteDosagemAlta.BackColor = OriginalColor;
			BTN_TesteFalhas.BackColor = OriginalColor;
			BTN_TesteDrenagem.BackColor = OriginalColor;
			BTN_TesteEscorvaBomba.BackColor = OriginalColor;
			BTN_NovoTeste.BackColor = OriginalColor;
			BTN_TesteInjetor.BackColor = OriginalColor;
			BTN_TesteIdentif.BackColor = OriginalColor;
			BTN_TesteSensor.BackColor = OriginalColor;
			BTN_TesteDesempenho.BackColor = OriginalColor;
			BTN_TesteCalibracao.BackColor = OriginalColor;
			btnCheckCircuitoCentral.BackColor = OriginalColor;
			BTN_TesteVacuo.BackColor = OriginalColor;
			BTN_TestePressurizacao.BackColor = OriginalColor;
		}

		/// <summary>
		/// While a test runs, this only warns. Otherwise it shows the usage message before
		/// Gen_Button_Method, which makes the same areInTest check again.
		/// </summary>
		private void BTN_TesteIdentif_Click(object sender, EventArgs e)
		{
			if (areInTest)
			{
				System.Media.SystemSounds.Beep.Play();
				MessageBox.Show(Traducao.Termos.AvisoEncerreTesteSair());
			}
			else
			{
				MessageBox.Show(Traducao.Termos.MensagemDeUsoDaCentralBomba());
				Gen_Button_Method(BTN_TesteIdentif, PNL_TesteIdentificacao);
			}
		}

		/// <summary>
		/// Marks in myRelatorio which test was run, keyed by the code that UpdateTesteAtual stored.
		/// For example, a TesteAtual of "BTN_TesteDesempenho" gives 178, which sets TesteDesemp.
		/// Codes with no case here, such as 200 and 201, change nothing.
		/// </summary>
		private void TesteIniciado()
		{
			switch (MsgTesteAtual)
			{
				case 177:
					myRelatorio.TesteEscBom = true;
					break;
				case 165:
					myRelatorio.TesteInjetor = true;
					break;
				case 178:
					myRelatorio.TesteDesemp = true;
					// The report flag is the inverse of the temperature label's Enabled state, so
					// a disabled label records true.
					myRelatorio.DesempenhoLorvenia2CSCentral = !lblTempDesemenho.Enabled;
					break;
				case 179:
					myRelatorio.TesteDosagem = true;
					myRelatorio.DosagemLorvenia2CSCentral = !lblTempDosagem.Enabled;
					break;
			}
		}

		/// <summary>
		/// Maps TesteAtual, with or without the "_s_central" suffix, to the numeric test code.
		/// Names that are not listed leave MsgTesteAtual at its previous value.
		/// </summary>
		private void UpdateTesteAtual()
		{
			string text = TesteAtual;
			switch (text)
			{
				case "BTN_TesteEscorvaBomba_s_central":
				case "BTN_TesteEscorvaBomba":
					MsgTesteAtual = 177;
					break;
				case "BTN_TesteInjetor":
					MsgTesteAtual = 165;
					break;
				case "BTN_TesteInjetor_s_central":
					MsgTesteAtual = 165;
					Console.WriteLine((int)MsgTesteAtual);
					break;
				case "BTN_TesteDesempenho_s_central":
				case "BTN_TesteDesempenho":
					MsgTesteAtual = 178;
					break;
				case "BTN_TesteDosagemAlta":
				case "BTN_TesteDosagemAlta_s_central":
					MsgTesteAtual = 179;
					break;
				case "BTN_TesteVacuo":
					MsgTesteAtual = 200;
					break;
				case "BTN_TestePressurizacao":
					MsgTesteAtual = 201;
					break;
			}
		}

		/// <summary>
		/// Empties the five data queues and seeds each one with a single 0.0, so every series
		/// starts with one point and none is left empty.
		/// </summary>
		private void cleanQueueData()
		{
			double item = 0.0;
			CorrentData.Clear();
			CorrentData.Enqueue(item);
			RotacaoData.Clear();
			RotacaoData.Enqueue(item);
			PressaoAntesData.Clear();
			PressaoAntesData.Enqueue(item);
			PressaoDepoisData.Clear();
			PressaoDepoisData.Enqueue(item);
			PressaoData.Clear();
			PressaoData.Enqueue(item);
		}

		/// <summary>
		/// Takes a chart back to a blank state with fixed axes: X from 1 to 20, Y from 0 to 12,
		/// dotted light-gray grids and no series. It depends on the chart having an area named
		/// "ChartArea1" and leaves the chart disabled.
		/// </summary>
		private void AwakeChart(Chart chart)
		{
			string name = "ChartArea1";
			chart.Enabled = false;
			chart.ChartAreas[name].Area3DStyle.Enable3D = false;
			chart.ChartAreas[name].AxisX.Minimum = 1.0;
			chart.ChartAreas[name].AxisX.Maximum = 20.0;
			chart.ChartAreas[name].AxisY.Minimum = 0.0;
			chart.ChartAreas[name].AxisY.Maximum = 12.0;
			chart.ChartAreas[name].AxisX.MajorGrid.Enabled = true;
			chart.ChartAreas[name].AxisY.MajorGrid.Enabled = true;
			chart.ChartAreas[name].AxisX.LineColor = Color.LightGray;
			chart.ChartAreas[name].AxisY.LineColor = Color.LightGray;
			chart.ChartAreas[name].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			chart.ChartAreas[name].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
			chart.Series.Clear();
		}

		/// <summary>
		/// Ends a test. It writes a single byte of value 121 to the port, puts the button text back
		/// to Iniciar and clears areInTest before it judges the result. A non-empty erro takes
		/// precedence for the dialog, but any message box from the switch has already been shown by
		/// then.
		/// </summary>
		private void TestEnd(string erro = "")
		{
			SerialComPort.Write(Encoding.ASCII.GetString(new byte[]
			{
				121
			}));
			BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
			areInTest = false;
			bool flag = false;
			bool flag2 = false;
			TesteAprovadoReprovado testeAprovadoReprovado = new TesteAprovadoReprovado();
			switch (InfoAtual)
			{
				case "VW380Desempenho":
					// Performance passes only with pressure from 8.55 to 10.5 and rotation from
					// 1100 to 1350, both bounds included. For example, 9.0 and 1200 pass, while
					// 8.5 and 1200 fail.
					flag = testes.PressaoARLA >= 8.55f && testes.PressaoARLA <= 10.5f && testes.Rotacao >= 1100f && testes.Rotacao <= 1350f;
					myRelatorio.DesempenhoAprovado = flag;
					break;
				case "VW380ValvulaPRV":
					flag = myRelatorio.ValvulaPRV(testes.PressaoARLA, testes.Rotacao);
					break;
				case "MF3Circuito":
					MessageBox.Show(Traducao.Termos.DesligueAChave());
					flag2 = true;
					break;
				case "MF3Dosagem":
				// A dosage test ended here leaves flag2 false but skips the pass/fail dialog
				// further down, so only the warning appears and the test state is reset. DosageEnd
				// judges the dosage result instead.
				case "VW380Dosagem":
					flag2 = false;
					MessageBox.Show(Traducao.Termos.TesteEncerradoAntesDeFinalizado());
					break;
				// Any other InfoAtual, such as injector or identification, gets the neutral
				// end-of-test dialog and no NewTest call.
				default:
					flag2 = true;
					break;
			}
			if (erro != "")
			{
				testeAprovadoReprovado.SetErro(erro);
				testeAprovadoReprovado.ShowDialog();
			}
			else if (flag2)
			{
				testeAprovadoReprovado.TesteFim();
				testeAprovadoReprovado.ShowDialog();
			}
			else
			{
				if (InfoAtual != "MF3Dosagem" && InfoAtual != "VW380Dosagem")
				{
					testeAprovadoReprovado.AprovadoReprovado(flag);
					testeAprovadoReprovado.ShowDialog();
				}
				testes.NewTest();
			}
		}

		/// <summary>
		/// Ends a dosage test. The operator types a measured value, and the result is judged by the
		/// value that the dialog returns. The port write, button text and areInTest handling match
		/// TestEnd.
		/// </summary>
		private void DosageEnd(string erro = "")
		{
			SerialComPort.Write(Encoding.ASCII.GetString(new byte[]
			{
				121
			}));
			BTN_TesteStartStop.Text = Traducao.Termos.Iniciar();
			areInTest = false;
			bool flag = false;
			bool flag2 = false;
			TesteAprovadoReprovado testeAprovadoReprovado = new TesteAprovadoReprovado();
			switch (InfoAtual)
			{
				case "MF3Dosagem":
				{
					int num = 0;
					using (DialogInsertData dialogInsertData2 = new DialogInsertData())
					{
						// If the dialog is cancelled, break leaves the switch with flag false and
						// flag2 false. The else branch below then shows a failed result.
						if (dialogInsertData2.ShowDialog() != DialogResult.OK)
						{
							break;
						}
						num = dialogInsertData2.ValorRetornado;
					}
					// For MF3, the pressure, the entered value, the test code as text and
					// TipoInjetor are passed to the report, which returns pass or fail.
					flag = myRelatorio.DosagemMF3(testes.PressaoARLA, num, MsgTesteAtual.ToString(), TipoInjetor);
					break;
				}
				case "VW380Dosagem":
				{
					int num2 = 0;
					using (DialogInsertData dialogInsertData = new DialogInsertData())
					{
						if (dialogInsertData.ShowDialog() != DialogResult.OK)
						{
							break;
						}
						num2 = dialogInsertData.ValorRetornado;
					}
					// VW380 dosage passes when the entered value is from 225 to 275, both bounds
					// included. For example, 250 passes, while 224 or 276 fail.
					flag = num2 >= 225 && num2 <= 275;
					myRelatorio.DosagemAprovado = flag;
					break;
				}
				default:
					flag2 = true;
					break;
			}
			if (erro != "")
			{
				testeAprovadoReprovado.SetErro(erro);
				testeAprovadoReprovado.ShowDialog();
			}
			else if (flag2)
			{
				testeAprovadoReprovado.TesteFim();
				testeAprovadoReprovado.ShowDialog();
			}
			else
			{
				testeAprovadoReprovado.AprovadoReprovado(flag);
				testeAprovadoReprovado.ShowDialog();
				testes.NewTest();
			}
		}

		/// <summary>
		/// Asks for the client and job data for a report. The button is disabled while the dialog
		/// is open and enabled again whether the dialog was confirmed or cancelled.
		/// </summary>
		public void Set_Relatorio()
		{
			BTN_Ger_Relatorio.Text = Traducao.Termos.ConfigRelatorio();
			BTN_Ger_Relatorio.Enabled = false;
			using (FormCadastroCliente formCadastroCliente = new FormCadastroCliente())
			{
				formCadastroCliente.Sistema_Sugerido = "VW xx.380";
				if (formCadastroCliente.ShowDialog() == DialogResult.OK)
				{
					// Only a confirmed dialog turns reporting on and clears the earlier report
					// before the new fields are copied in. On cancel, myRelatorio and
					// querRelatorio are left as they were.
					querRelatorio = true;
					myRelatorio.Clean_Rel();
					myRelatorio.Nome_Cliente = formCadastroCliente.Nome_Cliente;
					myRelatorio.Nome_Tecnico = formCadastroCliente.Nome_Tecnico;
					myRelatorio.Bomba = formCadastroCliente.Sistema_Testado;
					myRelatorio.FalhaAlegada = formCadastroCliente.Falha_Alegada;
					myRelatorio.InicioTeste = formCadastroCliente.Hora_Inicio;
					myRelatorio.Ordem = formCadastroCliente.Ordem;
					myRelatorio.Placa = formCadastroCliente.Placa;
					myRelatorio.Peca = formCadastroCliente.Peca;
					myRelatorio.Serial = formCadastroCliente.SerialPump;
					MessageBox.Show(Traducao.Termos.AvisoRealizeTestesRelatorio());
					BTN_Ger_Relatorio.Text = Traducao.Termos.FinalizarRelatorio();
				}
				else
				{
					BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
				}
			}
			BTN_Ger_Relatorio.Enabled = true;
		}

		/// <summary>
		/// Writes the VW380 report. querRelatorio is cleared before writing, and the button stays
		/// disabled with the GravarRelatorio text until GerarRelatorioVW380 returns.
		/// </summary>
		private void GerarRelatorio()
		{
			BTN_Ger_Relatorio.Enabled = false;
			querRelatorio = false;
			BTN_Ger_Relatorio.Text = Traducao.Termos.GravarRelatorio();
			myRelatorio.GerarRelatorioVW380();
			BTN_Ger_Relatorio.Text = Traducao.Termos.IniciarRelatorio();
			BTN_Ger_Relatorio.Enabled = true;
			MessageBox.Show(Traducao.Termos.RelatorioGeradoSucesso());
		}

		private void BTN_ApagarFalhas_Click(object sender, EventArgs e)
		{
			lock (SerialComPort)
			{
				// A fault-clear command is sent only while the port is open and the start/stop
				// button reads the Finalizar term. The write happens under the port lock.
				if (SerialComPort.IsOpen && BTN_TesteStartStop.Text == Traducao.Termos.Finalizar())
				{
					SerialComPort.Write(MsgsTeste.Denox11MANFalhasApagar.ToString());
				}
			}
		}

		/// <summary>
		/// Puts one identification field into its label, keyed by value. The nested negated
		/// comparisons behave like a switch, and an unknown key changes nothing. Each label gets a
		/// translated prefix followed by data.
		/// </summary>
		public void UpdateIdentificacao(string value, string data)
		{
			string text = value;
			string text2 = text;
			if (!(text2 == "ECUNumber"))
			{
				if (!(text2 == "ECUsoftware"))
				{
					if (!(text2 == "Systemsupplier"))
					{
						if (!(text2 == "HWproductiondate"))
						{
							if (!(text2 == "HWserialnumber"))
							{
								if (!(text2 == "VIN"))
								{
									if (text2 == "HWassynumber")
									{
										LBL_HWAssyNum.Text = Traducao.Termos.SoftwareUniControle() + data;
									}
								}
								else
								{
									LBL_VIM.Text = Traducao.Termos.NumCertificacao() + data;
								}
							}
							else
							{
								LBL_HWSerialNum.Text = Traducao.Termos.NumDeCalibracao() + data;
							}
						}
						else
						{
							LBL_HWProdDate.Text = Traducao.Termos.FuelMap() + data;
						}
					}
					else
					{
						LBL_SystemSuplier.Text = Traducao.Termos.NumObjetosRegistroDados() + data;
					}
				}
				else
				{
					LBL_ECUSoft.Text = Traducao.Termos.NumSoftware() + data;
				}
			}
			else
			{
				LBL_ECUNum.Text = Traducao.Termos.NumeroHardware() + data;
			}
		}

		/// <summary>
		/// Takes one fault message. The status strings clear the grid and show the text. A record
		/// is a '#'-separated string with exactly five fields, for example "a#b#c#d#e", and becomes
		/// one grid row.
		/// </summary>
		public void UpdateFalhas(string data)
		{
			if (data == "Sem Falhas" || data == "Memoria Apagada" || data.Contains("ETAPA"))
			{
				lblFalhas.Text = data;
				dataGridFalhas.Rows.Clear();
			}
			string[] array = data.Split('#');
			// Status strings normally do not split into five fields, so they end here after the
			// grid is cleared. Any other text that is not five fields is dropped without a
			// message.
			if (array.Length != 5)
			{
				return;
			}
			for (int i = 0; i < dataGridFalhas.Rows.Count; i++)
			{
				// A record is skipped if any row's second column (the DTC) already equals its
				// second field, so repeated reports add one row only.
				if ((string)dataGridFalhas[1, i].Value == array[1])
				{
					return;
				}
			}
			lblFalhas.Text = Traducao.Termos.ComFalhas();
			dataGridFalhas.Rows.Add(array);
		}

		/// <summary>
		/// Takes priming readings. A parameter left at 9999 counts as missing and is skipped, so a
		/// caller can pass only some of the readings. The chart is redrawn from all three queues on
		/// every call.
		/// </summary>
		public void UpdateEscorvaBomba(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float tempDosadora = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressEscBom.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				aGauge1.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				LBL_RotEscBom.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
				// The LastRead value is capped at 5.0 even though the queue gets the raw value.
				// For example, a rotation of 1200 is queued as 1200, but RotacaoLastRead becomes
				// 5.0. Pressure is not capped in this method.
				Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5.0) ? 5.0 : Graph.RotacaoLastRead);
			}
			if (corrente != num)
			{
				LBL_CorrEscBom.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
				Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5.0) ? 5.0 : Graph.CorrenteLastRead);
			}
			// The queues and legend names are matched by index (current, pressure, rotation), so
			// the two arrays have to be kept in the same order.
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_EscBomba, dataSource, array);
		}

		/// <summary>
		/// Same flow as the priming update, for the performance screen. Here the pressure LastRead
		/// is also capped at 5.0, and a dosing temperature other than 9999 is shown in
		/// lblTempDesemenho.
		/// </summary>
		public void UpdateDesempenho(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float tempDosagora = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressDesp.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				GGE_PressDesp.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
				Graph.PressaoLastRead = ((Graph.PressaoLastRead > 5.0) ? 5.0 : Graph.PressaoLastRead);
			}
			if (rotacao != num)
			{
				LBL_RotDesp.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
				Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5.0) ? 5.0 : Graph.RotacaoLastRead);
			}
			if (corrente != num)
			{
				LBL_CorrDesp.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
				Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5.0) ? 5.0 : Graph.CorrenteLastRead);
			}
			if (tempDosagora != num)
			{
				lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora + " ºC";
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_Desp, dataSource, array);
		}

		/// <summary>
		/// Takes PRV valve readings into the PRV labels, the aGauge2 gauge and CHART_ValvPRV.
		/// Rotation and current LastRead are capped at 5.0, but pressure is not.
		/// </summary>
		public void UpdateValvulaPRV(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float tempDosagora = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressaoValvPRV.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				aGauge2.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				LBL_RotacaoPRV.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
				Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5.0) ? 5.0 : Graph.RotacaoLastRead);
			}
			if (corrente != num)
			{
				LBL_CorrentePRV.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
				Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5.0) ? 5.0 : Graph.CorrenteLastRead);
			}
			if (tempDosagora != num)
			{
				lblTempDesemenho.Text = "Temp. Dos.: " + tempDosagora + " ºC";
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_ValvPRV, dataSource, array);
		}

		/// <summary>
		/// Takes drive-circuit check readings. No LastRead value is capped here, so each one holds
		/// the raw reading.
		/// </summary>
		public void UpdateCheckCircAcionamento(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float tempDosagora = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				lblPressaoCheckCircuitoCentral.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				ggeCheckCircuitoCentral.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				lblRotacaoCheckCircuitoCentral.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
			}
			if (corrente != num)
			{
				lblCorrenteCheckCircuitoCentral.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
			}
			if (tempDosagora != num)
			{
				lblTempCheckCircuitoCentral.Text = "Temp. Dos.: " + tempDosagora + " ºC";
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(chartCheckCircuitoCentral, dataSource, array);
		}

		/// <summary>
		/// Takes dosage readings for CHART_DosBaixa. When startDosagem is true, the dosage clock is
		/// started before any reading is handled. LastRead values are not capped.
		/// </summary>
		public void UpdateVariacaoPressao(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float pressaIni = 9999f, float pressFinal = 9999f, float tempDosadora = 9999f, bool startDosagem = false)
		{
			MathData mathData = new MathData();
			if (startDosagem)
			{
				ClockDosagem.StartCountingDosagem();
			}
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressDosBaixa.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				GGE_PressDosBaixa.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				LBL_RotDosBaixa.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
			}
			if (corrente != num)
			{
				LBL_CorrDosBaixa.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
			}
			if (tempDosadora != num)
			{
				lblTempDosagem.Text = "Temp. Dos.: " + tempDosadora + " ºC";
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_DosBaixa, dataSource, array);
		}

		/// <summary>
		/// Takes vacuum readings for CHART_Vacuo. Rotation and current LastRead are capped at 5.0,
		/// and pressure is stored raw.
		/// </summary>
		public void UpdateVacuo(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressVacuo.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				GGE_PressVacuo.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				LBL_RotVacuo.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
				Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5.0) ? 5.0 : Graph.RotacaoLastRead);
			}
			if (corrente != num)
			{
				LBL_CorrVacuo.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
				Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5.0) ? 5.0 : Graph.CorrenteLastRead);
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_Vacuo, dataSource, array);
		}

		/// <summary>
		/// Takes pressurization readings for CHART_Pressurizacao and caps values the same way as
		/// the vacuum update.
		/// </summary>
		public void UpdatePressurizacao(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				LBL_PressPressurizacao.Text = Traducao.Termos.Pressão() + ": " + pressao + " bar";
				GGE_PressPressurizacao.Value = pressao;
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				LBL_RotPressurizacao.Text = Traducao.Termos.Rotacao() + ": " + rotacao;
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
				Graph.RotacaoLastRead = ((Graph.RotacaoLastRead > 5.0) ? 5.0 : Graph.RotacaoLastRead);
			}
			if (corrente != num)
			{
				LBL_CorrPressurizacao.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
				Graph.CorrenteLastRead = ((Graph.CorrenteLastRead > 5.0) ? 5.0 : Graph.CorrenteLastRead);
			}
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[3]
			{
				Graph.CorrentData,
				Graph.PressaoData,
				Graph.RotacaoData
			};
			string[] array = new string[3]
			{
				Traducao.Termos.Corrente() + " (A)",
				Traducao.Termos.Pressão() + " (bar)",
				Traducao.Termos.Rotacao() + " (X1000)"
			};
			Graph.chartUpdate(CHART_Pressurizacao, dataSource, array);
		}

		/// <summary>
		/// Plots current only, and without the 9999 check, so a call that leaves out corrente shows
		/// and queues 9999. The pressure and rotation arguments are not read.
		/// </summary>
		public void UpdateInjetor(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f)
		{
			LBL_CorrInjetor.Text = Traducao.Termos.Corrente() + " (A): " + corrente;
			Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
			Graph.CorrenteLastRead = corrente;
			System.Collections.Generic.Queue<double>[] dataSource = new System.Collections.Generic.Queue<double>[1]
			{
				Graph.CorrentData
			};
			string[] array = new string[1]
			{
				Traducao.Termos.Corrente() + " (A)"
			};
			Graph.chartUpdate(CHART_Injetor, dataSource, array);
		}

		/// <summary>
		/// Only fills the shared queues and LastRead values, plus the temperature label. No chart
		/// is redrawn, so the dosage chart changes only when UpdateVariacaoPressao runs.
		/// </summary>
		public void UpdateDosagem(float pressao = 9999f, float corrente = 9999f, float rotacao = 9999f, float tempDosagora = 9999f)
		{
			float num = 9999f;
			if (pressao != num)
			{
				Graph.AddToQueue(Graph.PressaoData, pressao.ToString());
				Graph.PressaoLastRead = pressao;
			}
			if (rotacao != num)
			{
				Graph.AddToQueue(Graph.RotacaoData, rotacao.ToString());
				Graph.RotacaoLastRead = rotacao;
			}
			if (corrente != num)
			{
				Graph.AddToQueue(Graph.CorrentData, corrente.ToString());
				Graph.CorrenteLastRead = corrente;
			}
			if (tempDosagora != num)
			{
				lblTempDosagem.Text = "Temp. Dos.: " + tempDosagora + " ºC";
			}
		}
	}
}
