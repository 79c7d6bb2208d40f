/*
 * Adds an error status of caller-chosen type T to a message result.
 */
using Newtonsoft.Json;

namespace VaultAPI.Dto
{
    public class ErrorDto<T> : MessageResultDto
    {
        public T ErrorStatus { get; set; }
    }
}
