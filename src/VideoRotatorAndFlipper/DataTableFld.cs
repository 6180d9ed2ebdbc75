namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Indexes of the batch table's columns, in the order ApplyInitialState adds them.
    /// </summary>
    internal enum DataTableFld
    {
        FileName = 0,
        RotationMode = 3,
        FlipMode = 4,
        StartTime = 7,
        EndTime = 8,
        FFMPEGInfo = 9,
        RecNo = 10
    }
}
