/*
 * Pairs a tag's numeric id with its name.
 */
using System.ComponentModel.DataAnnotations;
using BusinessModel;
using Newtonsoft.Json;

namespace VaultAPI.Dto
{
    public class TagDto
    {
        public int TagId { get; set; }

        public string TagName { get; set; }
    }
}
