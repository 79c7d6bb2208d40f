namespace Entities
{
    /// <summary>
    /// Defines what information should be used to form video name during archiving
    /// </summary>
    public enum VideoNameExportFormat
    {
        /// <summary>
        /// Uses original video name
        /// </summary>
        FileName ,

        /// <summary>
        /// Uses video owner surname and name - video file name, e.g. Smith JackVideoName.ext
        /// </summary>
        OwnerFileName  
    }
}
