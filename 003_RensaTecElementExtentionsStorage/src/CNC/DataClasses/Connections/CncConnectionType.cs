namespace RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.Connections
{
    /// <summary>
    /// What a weld joins: stud start (SBE_) or end (STE_) to a plate, and the SM_ plate and stud
    /// joints, each in its L and N variant.
    /// </summary>
    public enum CncConnectionType
    {
        SBE_PEL,
        SBE_PEN,
        SBE_PML,
        SBE_PMN,
        STE_PEL,
        STE_PEN,
        STE_PML,
        STE_PMN,
        SM_PSEL,
        SM_PSEN,
        SM_PEEL,
        SM_PEEN,
        SM_SSEL,
        SM_SSEN,
        SM_SEEL,
        SM_SEEN,
    }
}
