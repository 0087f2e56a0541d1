namespace FixIntelHex.My
{
    [Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyApplication _application = new MyApplication();

        internal static MyApplication Application
        {
            get { return _application; }
        }
    }
}
