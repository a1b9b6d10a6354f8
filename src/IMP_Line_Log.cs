namespace SECMGUI
{
    /// <summary>
    /// The frequency spacing of an impedance run, as IMPParameter.LineOrLog holds it: the index
    /// into GlobalParameter.imp_log_list, where 0 is Linear.
    /// </summary>
    class IMP_Line_Log
    {
        public enum Mode
        {
            Line = 0
        }
    }
}
