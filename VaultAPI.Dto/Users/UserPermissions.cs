/*
 * Permission set for a user: mostly yes/no switches for editing, sharing, downloading, cameras,
 * cases, settings, lockdown, retention and evidence units, while ViewCases and ViewVideos are
 * enum-typed rather than bool.
 */
using System.ComponentModel.DataAnnotations;
using Entities;
using Newtonsoft.Json;

namespace VaultAPI.Dto.Users
{
    public class UserPermissions
    {
        public bool CanUseMobileApp { get; set; }

        public bool EditVideos { get; set; }
        public bool ShareVideos { get; set; }
        public bool ShareDownloadFiles { get; set; }
        public bool ShareExportAuditLog { get; set; }
        public ViewCases ViewCases { get; set; }
        public ViewVideos ViewVideos { get; set; }
        public bool EditSettings { get; set; }
        public bool EditCameras { get; set; }
        public bool CheckoutCameras { get; set; }
        public bool DownloadVideos { get; set; }
        public bool EditUserDetails { get; set; }
        public bool EditCases { get; set; }

        public bool SetLockdown { get; set; }

        public bool ExtendRetention { get; set; }

        public bool ChangeEvidenceUnit { get; set; }
    }
}
