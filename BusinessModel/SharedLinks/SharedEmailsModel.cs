/*
 * Email list with an error flag and a message for the caller to check.
 */
using System.Collections.Generic;

namespace BusinessModel.SharedLinks
{
    public class SharedEmailsModel
    {
        public bool IsError { get; set; }
        public string ErrorMessage { get; set; }
        public List<string> Emails { get; set; }
    }
}
