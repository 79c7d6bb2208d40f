/*
 * Stores one sync variable as a string, named by an enum value.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public class SyncVariable
    {
        [Key]
        public int VariableId { get; set; }

        public SyncVariableName VariableName { get; set; }

        public string Value { get; set; }
    }
}
