/*
 * Defines a three-value processing status enum backed by a single byte.
 */
namespace Entities {
    /// <summary>
    /// The byte base type limits members to values 0 through 255.
    /// </summary>
    public enum ProcessingStatus: byte {
        NotRequired = 0,

        NotStarted = 1,

        Completed = 2
    }
}
