namespace DAL
{
    /// <summary>
    /// Names of the procedures that the repositories of this folder call (the name is the procedure's).
    /// </summary>
    public enum StoreProcedureNames
    {
        SandType_Master,
        Mold_Inward_Register,
        Mold_Transfer_Register,
        MoldingEntry
    }
}
