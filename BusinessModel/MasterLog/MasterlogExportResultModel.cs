/*
 * Outcome of a masterlog export; Succeded starts as true, so the result reports success unless a
 * caller sets it false.
 */
namespace BusinessModel.MasterLog
{
    public class MasterlogExportResultModel
    {
        public bool Succeded { get; set; } = true;
        public string Message { get; set; }
        public string FileName { get; set; }
        public string CameraFileName { get; set; }
    }
}
