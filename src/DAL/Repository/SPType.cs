namespace DAL
{
    /// <summary>
    /// Values of @Parameter that the register repositories of this folder pass to their register procedures.
    /// </summary>
    public enum SPType
    {
        GetAllRecord = 1, // no other caller of these procedures tells; the registers beside pass 1 for all records (WareHouse_Register, Core_Inward_Register, ...)
        GetTotalCount = 2, // no other caller of these procedures tells; the registers beside pass 2 for the total count (WareHouse_Register, Boq_Consumption, ...)
        DataDownload = 3 // no other caller of these procedures tells; the registers beside pass 3 for the download (Boq_Consumption, Gate_In_Register, ...)
    }
}
