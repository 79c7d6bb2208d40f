/*
 * Pairs a CaseStatus enum value with its display name.
 */
using Entities;

namespace VaultAPI.Dto.Cases
{
    public class CaseStatusDto
    {
        public CaseStatus CaseStatusId { get; set; }

        public string Name { get; set; }
    }
}
