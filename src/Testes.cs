/*
 * Sets out the test operations each pump class must implement, one abstract member per bench test.
 * All but one take the reply fields as a string array.
 */
using System;
using System.Windows.Forms;

namespace PumpConection
{
    abstract class Testes
    {
        

        #region FUNCOES_TESTES
        //abstratas que devem ser feitas por o metodos das classes que vao herdar esta classe
        public abstract void Identificacao(string[] data);
        public abstract void FalhasLeitura(string[] data);
        /// <summary>
        /// FalhasApagar alone has the WinForms event-handler signature (object sender, EventArgs
        /// e). It can therefore be attached straight to a control's Click event instead of being
        /// passed reply data.
        /// </summary>
        public abstract void FalhasApagar(object sender, EventArgs e);
        public abstract void SensoresLeitura(string[] data);
        public abstract void CircuitoDoAr(string[] data);
        public abstract void EscorvaDoSistema(string[] data);
        public abstract void EscorvaDaBomba(string[] data);
        public abstract void Desempenho(string[] data);
        public abstract void DosagemBaixa(string[] data);
        public abstract void DosagemAlta(string[] data);
        public abstract void Drenagem(string[] data);
        public abstract void Injetor(string[] data);
        public abstract void Valv4x2(string[] data);
        public abstract void VariacaoPressao(string[] data);
        public abstract void Purga(string[] data);
        public abstract void ValvAr(string[] data);
        public abstract void Bomba(string[] data);

        #endregion FUNCOES_TESTES

    }


}
