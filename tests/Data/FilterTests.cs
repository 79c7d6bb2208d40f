/*
 * Exercises the filter objects that turn query options into URL query strings and into filter,
 * sort and page criteria, together with the enqueue-update filter extension and retention period
 * equality. Each test builds a filter, converts it, and then checks either the column names and
 * values the criteria carry or the exception that bad input raises.
 */
using System;
using System.Linq;
using BusinessModel.Common;
using Entities;
using VaultAPI.Dto.Filters;
using Xunit;

namespace Dallerex.Tests.Data
{
    public class FilterTests
    {
        [Fact]
        public void QueryParametersHoldOnlyTheSetProperties()
        {
            var filter = new OfficerFilter { Name = "Smith", ActiveOnly = true, PageNumber = 2, PageSize = 5 };

            // Properties come out in declaration order and unset ones are left out; a boolean is
            // written as True.
            Assert.Equal("?Name=Smith&ActiveOnly=True&PageNumber=2&PageSize=5", filter.ToQueryParameters());
            Assert.Equal("?UserId=3", new AvatarFilter { UserId = 3 }.ToQueryParameters());
            // Values are URL-encoded, so &, =, + and # inside a file name cannot split or end the
            // query.
            Assert.Contains("FileName=a%26b%3Dc%2Bd%23e", new FileFilter { FileName = "a&b=c+d#e" }.ToQueryParameters());
        }

        [Fact]
        public void FileFilterCriteriaUseTheEnumColumnsAndSplitLists()
        {
            var criteria = new FileFilter { CaseIds = "1,2", FileIds = "a,b", FileName = "clip", RecordDateFrom = "2026-01-02" }.ToFilterCriteria();
            // Keyed by column name so each assertion reads one criterion's value array; a repeated
            // column would make ToDictionary throw.
            var byColumn = criteria.Filters.ToDictionary(f => f.Metadata.ColumnName, f => f.Value);

            Assert.Equal(new[] { "1", "2" }, byColumn["CaseIds"]);
            Assert.Equal(new[] { "a", "b" }, byColumn["FileIds"]);
            Assert.Equal(new[] { "clip" }, byColumn["FileName"]);
            Assert.Equal("2026-01-02", byColumn["RecordedDateRange"][0]);
            // With no upper date given, the range end is filled with one day before
            // DateTime.MaxValue, formatted by the current culture's ToString.
            Assert.Equal(DateTime.MaxValue.AddDays(-1).ToString(), byColumn["RecordedDateRange"][1]);
            // No upload dates were set, so no criterion for that range is added.
            Assert.False(byColumn.ContainsKey("UploadDateRange"));
        }

        [Fact]
        public void CaseAndMasterLogCriteriaUseTheEnumColumns()
        {
            var cases = new CaseFilter { StatusIds = "3", CreationDateFrom = "2026-01-01" }.ToFilterCriteria().Filters.Select(f => f.Metadata.ColumnName).ToList();
            Assert.Contains("Status", cases);
            Assert.Contains("CreationDateRange", cases);
            // IncidentDateRange is present even though no incident date was set.
            Assert.Contains("IncidentDateRange", cases);
            // Without a sort given, sorting falls back to the CaseId column.
            Assert.Equal("CaseId", new CaseFilter().ToSortCriteria().ColumnName);

            var log = new MasterLogFilter { OwnerId = "7", IncludeDateRange = "false" }.ToFilterCriteria().Filters;
            Assert.Equal(new[] { "7" }, log.Single(f => f.Metadata.ColumnName == "OwnerId").Value);
            // The Timestamp criterion's third value carries the IncludeDateRange flag, parsed from
            // false and written back as False.
            Assert.Equal("False", log.Single(f => f.Metadata.ColumnName == "Timestamp").Value[2]);
        }

        [Fact]
        public void BadIntegerListsAndDatesAreRejected()
        {
            // Assert.Throws matches the exact type, so a non-integer item in an ID list must raise
            // the base Exception itself, not a subclass.
            Assert.Throws<Exception>(() => new CaseFilter { CaseIds = "1,x" }.ToFilterCriteria());
            var error = Assert.Throws<ArgumentException>(() => new CaseFilter { IncidentDateTo = "not a date" }.ToFilterCriteria());
            // The message names the date field that failed to parse.
            Assert.Contains("DateTo", error.Message);
        }

        [Fact]
        public void PagingMustBeWhollySetOrWhollyUnset()
        {
            // With neither paging value set, paging is off and PageSize stays 0.
            Assert.Equal(0, new CaseFilter().ToPageCriteria().PageSize);
            Assert.Contains("PageNumber", Assert.Throws<Exception>(() => new CaseFilter { PageSize = 5 }.ToPageCriteria()).Message);
            Assert.Contains("PageSize", Assert.Throws<Exception>(() => new CaseFilter { PageNumber = 5 }.ToPageCriteria()).Message);

            // FileFilter accepts a PageSize alone and replaces paging with defaults of size 10 and
            // page 1, ignoring the 25.
            var defaulted = new FileFilter { PageSize = 25 }.ToPageCriteria();
            Assert.Equal(10, defaulted.PageSize);
            Assert.Equal(1, defaulted.PageNumber);
        }

        [Fact]
        public void EnqueueUpdateFilterAddsFirmwareAndReadyDockStatus()
        {
            var criteria = new FilterCriteria().AddEnqueueUpdateFilter(MultiDockFirmwareStatus.UpdateAvailable);

            Assert.Equal(new[] { "FirmwareStatus", "Status" }, criteria.Filters.Select(f => f.Metadata.ColumnName));
            // The Status criterion holds the Green dock status as its integer text.
            Assert.Equal(((int)MultiDockStatus.Green).ToString(), criteria.Filters[1].Value.Single());
            // On a null criteria object the extension returns null rather than throwing.
            Assert.Null(((FilterCriteria)null).AddEnqueueUpdateFilter(MultiDockFirmwareStatus.UpdateAvailable));
        }

        [Fact]
        public void RetentionPeriodsCompareByStateAndDay()
        {
            var day = new DateTime(2026, 3, 4, 10, 0, 0);

            // When both dates are set, the flag is not compared and only the calendar day matters,
            // so 10:00 and 15:00 on one day are equal.
            Assert.True(new RetentionPeriod(false, day).Equals(new RetentionPeriod(true, day.AddHours(5))));
            Assert.False(new RetentionPeriod(false, day).Equals(new RetentionPeriod(false, day.AddDays(1))));
            Assert.True(new RetentionPeriod(true, null).Equals(new RetentionPeriod(true, null)));
            // With no dates on either side, the flag decides equality.
            Assert.False(new RetentionPeriod(true, null).Equals(new RetentionPeriod(false, null)));
            // Equals(null) returns false rather than throwing.
            Assert.False(new RetentionPeriod(false, null).Equals(null));
        }
    }
}
