namespace SECMGUI
{
    /// <summary>
    /// Holder for one float read from a reply; the Proc classes read the record count at offset 4
    /// into temp.
    /// </summary>
    class same
    {
        public struct dataType
        {
            public float temp;
        }
    }
}
