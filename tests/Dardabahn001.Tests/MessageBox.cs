namespace System.Windows
{
    /// <summary>
    /// Test stand-in for WPF's MessageBox, which cannot load on Linux: the controllers of part 001
    /// report their errors through Show, and this keeps the last text shown for the tests.
    /// </summary>
    public static class MessageBox
    {
        public static string Last;

        public static void Show(string text) => Last = text;
    }
}
