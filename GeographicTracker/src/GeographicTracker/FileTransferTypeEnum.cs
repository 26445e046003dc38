namespace GeographicTracker
{
    /// <summary>
    /// Represents the type of file transfer that is taking place
    /// </summary>
    public enum FileTransferTypeEnum
    {
        /// <summary>
        /// Importing data (Backup File)
        /// </summary>
        Import,

        /// <summary>
        /// Exporting data (Backup File)
        /// </summary>
        Export,
    }
}
