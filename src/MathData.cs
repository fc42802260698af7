/*
 * Helpers that strip a test identifier, closing brackets and pipes from reply text and turn
 * numeric text into numbers, accepting either a comma or a dot as the decimal mark.
 */
using System.Globalization;

namespace PumpConection
{
    public class MathData
    {
        private string flagPIPE = "|";


        public string tratamentoTeste(string paratratar, string idTeste)
        {
            string output = paratratar.Replace(idTeste, "");
            output = output.Replace("]", "");
            return output;
        }

        /// <summary>
        /// Removes every pipe as well, so "ID12|3]" with idTeste "ID" becomes "123".
        /// </summary>
        public string dadosTratadosPipe(string paratratar, string idTeste)
        {
            string output = paratratar.Replace(idTeste, "");
            output = output.Replace("]", "");
            output = output.Replace("|", "");
            return output;
        }

        /// <summary>
        /// Minus signs are removed before parsing, so "-3,5" counts as a number; the parsed value
        /// is discarded.
        /// </summary>
        public bool isNumber(string text)
        {
            text = text.Replace(",", ".");
            text = text.Replace("-", "");
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// Text that does not convert yields 0, while "1,5" gives 1.5. Null text throws before the
        /// try is reached.
        /// </summary>
        public float SafeConversionStringToFloat(string text)
        {
            text = text.Replace(",", ".");
            decimal dec = default;
            try
            {
                dec = System.Convert.ToDecimal(text, CultureInfo.InvariantCulture);
            }
            catch
            {

            }
            return (float)dec;
        }
    }

}
