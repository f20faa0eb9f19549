namespace ZalneVan
{
    /// <summary>
    /// Values stay untyped. Callers convert them with Convert.ToInt16, which turns null into 0.
    /// </summary>
    class MacroObject
    {
        private object _accessVbom;
        private object _vbaWarnings;

        public object AccessVBOM
        {
            get { return _accessVbom; }
            set { _accessVbom = value; }
        }
        public object VBAWarnings
        {
            get { return _vbaWarnings; }
            set { _vbaWarnings = value; }
        }
    }
}
