/*
 * Flat text row for exporting a deleted user; here the redaction permission is text and DeletedOn
 * is a required date.
 */
using System;

namespace BusinessModel.User
{
    public class TrashCanUserExportModel
    {
        public string User { get; set; }
        public string CustomUserID { get; set; }
        public string RankName { get; set; }
        public string RoleName { get; set; }
        public string UnitName { get; set; }
        public string RedactionPermission { get; set; }
        public DateTime DeletedOn { get; set; }
    }
}
