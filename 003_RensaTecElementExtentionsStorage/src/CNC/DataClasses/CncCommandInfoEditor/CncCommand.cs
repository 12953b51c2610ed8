namespace RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.CncCommandInfoEditor
{
    /// <summary>
    /// Command of a CNC command info; the files name no command, so only None.
    /// </summary>
    public enum CncCommand
    {
        None,
    }
}
