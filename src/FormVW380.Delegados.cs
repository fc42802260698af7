namespace PumpConection
{
    public partial class FormVW380
    {
        /// <summary>
        /// Takes no arguments and returns nothing: the receive path queued on the UI thread.
        /// </summary>
        private delegate void FuncDelegate();

        /// <summary>
        /// A callback that is handed the text fields from the device link as a string array.
        /// </summary>
        private delegate void FuncDelegateTeste(string[] comunicData);
    }
}
