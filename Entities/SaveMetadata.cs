/*
 * Stores a dated block of saved data as one string.
 */
using System;

namespace Entities
{
    public class SaveMetadata
    {
        public int Id { get; set; }
        public string Data { get; set; }
        public DateTime Date { get; set; }
    }
}
