using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Model for VSC token in database.
    /// </summary>
    public class VscToken
    {
        public VscToken()
        {
        }

        /// <summary>
        /// DB primary key
        /// </summary>
        [Key]
        public int VscTokenId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Token and UserName carry no required or length constraints here.
        /// </summary>
        public string Token { get; set; }
    }
}
