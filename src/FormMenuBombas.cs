/*
 * Builds a pump menu at run time by reflection. It adds one button for each concrete Form subclass
 * in this assembly that has a public method named SetSerialPort, sorted by type name. A click
 * creates a fresh instance, passes it the port when one is known, shows it modally and disposes
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// One button per pump form of the program. The chosen form gets the port FormConeAutom
    /// found before it is shown.
    /// </summary>
    public class FormMenuBombas : Form
    {
        private readonly string PortaSerial;

        public FormMenuBombas(string portaSerial)
        {
            PortaSerial = portaSerial;
            Text = "PumpConection";
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel painel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            foreach (Type tipo in typeof(FormMenuBombas).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(Form)) && !t.IsAbstract && t.GetMethod("SetSerialPort") != null)
                .OrderBy(t => t.Name))
            {
                // The caption drops the first four characters, so a type named
                // FormTesteBradetoFase2 shows TesteBradetoFase2.
                Button botao = new Button { Name = tipo.Name, Text = tipo.Name.Substring("Form".Length), Width = 260, Height = 36 };
                // Since C# 5, each foreach iteration gets its own tipo, so every button opens its
                // own type.
                botao.Click += (sender, e) => AbrirBomba(tipo);
                painel.Controls.Add(botao);
            }
            Controls.Add(painel);
            ClientSize = new System.Drawing.Size(560, 520);
        }

        private void AbrirBomba(Type tipo)
        {
            // The dynamic type binds SetSerialPort, StartSerialCOM and ShowDialog at run time. An
            // empty port skips both serial calls, and the form opens without starting
            // communication.
            dynamic bomba = Activator.CreateInstance(tipo);
            if (PortaSerial != "")
            {
                bomba.SetSerialPort(PortaSerial);
                bomba.StartSerialCOM();
            }
            bomba.ShowDialog();
            bomba.Dispose();
        }
    }
}
