/*
 * Defines the audit log row, a flat view type, and two list types that stream their contents as
 * SqlDataRecord rows for table-valued SQL parameters. MasterlogsCollection and IdsCollection
 * behave as ordinary lists for callers; they turn each item into a row only when enumerated
 * through IEnumerable<SqlDataRecord>. Both reuse a single record object and refill it for each
 * item, so a consumer must read each row before moving to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using Microsoft.SqlServer.Server;

namespace Entities
{
    public class Masterlog
    {
        [Key]
        public int EventId { get; set; }
        /// <summary>
        /// The indexed columns below support lookups by file name, time, event type and owner.
        /// </summary>
        [MaxLength(400)]
        [Index("IX_Masterlog_FileName")]
        public string FileName { get; set; }
        public int? FileId { get; set; }
        [Required, Index("IX_Masterlog_Timestamp")]
        public DateTime Timestamp { get; set; }
        [Required]
        public string EventMessage { get; set; }
        [Required, Index("IX_Masterlog_EventType")]
        public MasterlogEventType EventType { get; set; }
        [Index("IX_Masterlog_OwnerId")]
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        public int? UnitId { get; set; }
        public string MACAdress { get; set; }
        public bool HiddenActivity { get; set; }
        /// <summary>
        /// These two values are not mapped to columns, so they exist only in memory and are lost
        /// when the row is saved and reloaded.
        /// </summary>
        [NotMapped]
        public ClientType ClientTypeId { get; set; }
        [NotMapped]
        public string SystemId { get; set; }
    }


    public class MasterlogsCollection : List<Masterlog>, IEnumerable<SqlDataRecord>
    {
        /// <summary>
        /// Explicit implementation: foreach over the list still yields Masterlog items, while
        /// casting to IEnumerable&lt;SqlDataRecord&gt; yields rows instead.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            // The column order here fixes the index each setter below writes to, so adding or
            // moving a column means updating every index step.
            SqlDataRecord sqlRow = new SqlDataRecord(
                new SqlMetaData("FileName", SqlDbType.NVarChar, 400),
                new SqlMetaData("Timestamp", SqlDbType.DateTime2),
                new SqlMetaData("EventMessage", SqlDbType.NVarChar, 4000),
                new SqlMetaData("OwnerId", SqlDbType.Int),
                new SqlMetaData("EventType", SqlDbType.Int),
                new SqlMetaData("OwnerName", SqlDbType.NVarChar, 4000),
                new SqlMetaData("FileId", SqlDbType.Int)
            );

            foreach (var item in this)
            {
                // Null strings and a null FileId are written as DBNull. UnitId, MACAdress and
                // HiddenActivity are not sent.
                int index = 0;
                if (item.FileName == null) sqlRow.SetDBNull(index);
                else sqlRow.SetString(index, item.FileName);
                ++index;
                sqlRow.SetDateTime(index, item.Timestamp); ++index;
                if (item.EventMessage == null) sqlRow.SetDBNull(index);
                else sqlRow.SetString(index, item.EventMessage);
                ++index;
                sqlRow.SetInt32(index, item.OwnerId); ++index;
                sqlRow.SetInt32(index, (int)item.EventType); ++index;
                if (item.OwnerName == null) sqlRow.SetDBNull(index);
                else sqlRow.SetString(index, item.OwnerName);
                ++index;
                if (item.FileId == null) sqlRow.SetDBNull(index);
                else sqlRow.SetInt32(index, item.FileId.Value);
                // The same record is yielded for every item; an empty list yields no rows.
                yield return sqlRow;
            }
        }
    }

    public class IdsCollection : List<int>, IEnumerable<SqlDataRecord>
    {
        /// <summary>
        /// Streams each id as a one-column Id row, reusing one record for all items.
        /// </summary>
        IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
        {
            SqlDataRecord sqlRow = new SqlDataRecord(
                new SqlMetaData("Id", SqlDbType.Int)
            );

            foreach (var item in this)
            {
                sqlRow.SetInt32(0, item);
                yield return sqlRow;
            }
        }
    }

    public class MasterlogCsvView
    {
        public int EventId { get; set; }
        public int? FileId { get; set; }
        public int OwnerId { get; set; }
        public string CustomOwnerId { get; set; }
        public string RankName { get; set; }
        public string OwnerName { get; set; }
        public string UnitName { get; set; }
        public DateTime Timestamp { get; set; }
        public MasterlogEventType EventType { get; set; }
        public string EventMessage { get; set; }
        public string FileName { get; set; }
    }
}
