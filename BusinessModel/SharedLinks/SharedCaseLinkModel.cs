/*
 * Shared link whose target is a case, on top of the inherited link fields.
 */
using BusinessModel.Cases;

namespace BusinessModel.SharedLinks
{
    public class SharedCaseLinkModel : SharedLinkModel
    {
        public CaseModel Case { get; set; }
    }
}
