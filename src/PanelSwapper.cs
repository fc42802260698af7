using System;
using System.Windows.Forms;

namespace PumpConection
{
    /// <summary>
    /// Keeps the visible test panel in one fixed slot. Each swap moves the new panel into the
    /// current panel's bounds and parks the old one, hidden, at the new panel's former bounds.
    /// </summary>
    class PanelSwapper
    {

        /// <summary>
        /// Must hold a panel before the first PanelSwap, because a null current panel throws when
        /// its size is read.
        /// </summary>
        public Panel PNLTesteAtual;

        public Panel TesteAtual
        {
            get { return PNLTesteAtual; }
            set => PNLTesteAtual = value;
        }

        /// <summary>
        /// Função responsavel por trocar o painel activo
        /// </summary>
        /// <param name="newPanel"></param>
        public void PanelSwap(Panel newPanel)
        {
            // Without this check the current panel would swap bounds with itself and then be
            // hidden, leaving nothing visible.
            if (newPanel == PNLTesteAtual)
            {
                return;
            }

            Panel oldPanel = PNLTesteAtual;

            //activa os paineis
            newPanel.Enabled = true;
            newPanel.Visible = true;

            //guardas as variaes do painel antigo 
            //para aplicar no novo 
            int OldWidth = PNLTesteAtual.Width;
            int OldHeight = PNLTesteAtual.Height;
            int OldTop = PNLTesteAtual.Top;
            int Oldleft = PNLTesteAtual.Left;

            //guardas as variaes do painel novo
            //para aplicar no antigo 
            int NewWidth = newPanel.Width;
            int NewHeight = newPanel.Height;
            int NewTop = newPanel.Top;
            int NewLeft = newPanel.Left;

            //painel activo passa a ser o novo painel
            PNLTesteAtual = newPanel;

            //Aplica as variasoes do antigo no novo 
            PNLTesteAtual.Width = OldWidth;
            PNLTesteAtual.Height = OldHeight;
            PNLTesteAtual.Top = OldTop;
            PNLTesteAtual.Left = Oldleft;

            //Aplica as variasoes do novo no antigo 
            oldPanel.Width = NewWidth;
            oldPanel.Height = NewHeight;
            oldPanel.Top = NewTop;
            oldPanel.Left = NewLeft;

            //desativa o adntigo painel
            oldPanel.Enabled = false;
            oldPanel.Visible = false;
        }


        /// <summary>
        /// Função responsavel por desativar um painel
        /// </summary>
        /// <param name="panels">Array de paineis a desativar</param>
        public void PanelDeactive(Panel[] panels)
        {
            // Leaves PNLTesteAtual unchanged. If the current panel is in the array, it stays
            // current while hidden, and a later PanelSwap to it returns early and leaves it
            // hidden.
            foreach (Panel pan in panels)
            {
                pan.Enabled = false;
                pan.Visible = false;
            }

        }
    }
}
