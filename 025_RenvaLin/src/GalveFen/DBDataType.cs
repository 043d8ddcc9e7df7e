namespace GalveFen
{
    /// <summary>
    /// Data types of database columns
    /// </summary>
    public enum DBDataType
    {
        Int32 = 1,
        Int64 = 2,
        Int8 = 3,
        String = 10
    }
}
