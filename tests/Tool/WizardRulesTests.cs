/*
 * Tests the wizard library's validation attributes and its JSON-backed boolean store without any
 * WPF window. RulesPage declares a conditionally required text field and two dates that are
 * checked against each other. Each test changes one property at a time and then reads the page's
 * string indexer, which gives the error text or an empty string, and IsValid. Each setter raises
 * OnPropertyChanged as a bound page would. The JSON test writes to a fresh temporary file and
 * deletes it in finally.
 */
using System;
using System.IO;
using Dallerex.MvvmWizard.Services;
using Dallerex.MvvmWizard.ViewModel.Base;
using Xunit;

namespace Dallerex.Tests.Tool
{
    /// <summary>
    /// The wizard library's rules that need no WPF: the validation attributes as a page reads them
    /// (indexer and IsValid), and the JSON file behind "don't ask again".
    /// </summary>
    public class WizardRulesTests
    {
        /// <summary>
        /// Smallest concrete BaseFormViewModel that carries all three attribute kinds. It starts
        /// with UseStopTime false, a non-empty StopTime and From equal to To, and the test expects
        /// that starting state to be valid.
        /// </summary>
        private class RulesPage : BaseFormViewModel
        {
            private bool useStopTime;
            private string stopTime = "StopTime";
            /// <summary>
            /// From and To both start on 5 May 2024; equal dates pass both date rules.
            /// </summary>
            private DateTime? from = new DateTime(2024, 5, 5);
            private DateTime? to = new DateTime(2024, 5, 5);
            private bool datesDisabled;

            public RulesPage() : base("RulesPage")
            {
            }

            public bool UseStopTime
            {
                get { return useStopTime; }
                set { useStopTime = value; OnPropertyChanged(nameof(UseStopTime)); }
            }

            [RequiredIf(nameof(UseStopTime), true, ErrorMessage = "StopTime required")]
            public string StopTime
            {
                get { return stopTime; }
                set { stopTime = value; OnPropertyChanged(nameof(StopTime)); }
            }

            [BeforeIf(nameof(To), nameof(DatesDisabled), ErrorMessage = "From after To")]
            public DateTime? From
            {
                get { return from; }
                set { from = value; OnPropertyChanged(nameof(From)); }
            }

            [LaterIf(nameof(From), nameof(DatesDisabled), ErrorMessage = "To before From")]
            public DateTime? To
            {
                get { return to; }
                set { to = value; OnPropertyChanged(nameof(To)); }
            }

            public bool DatesDisabled
            {
                get { return datesDisabled; }
                set { datesDisabled = value; OnPropertyChanged(nameof(DatesDisabled)); }
            }

            /// <summary>
            /// The page's validity is just the attribute result, and the two lifecycle overrides do
            /// nothing.
            /// </summary>
            public override bool IsPageValid() => IsValid;

            public override void LongInitialization()
            {
            }

            public override void LongFinalization()
            {
            }
        }

        [Fact]
        public void RequiredIfAppliesOnlyWhileTheOtherPropertyHasTheValue()
        {
            // StopTime is empty while UseStopTime is still false, so RequiredIf must stay silent:
            // the indexer gives string.Empty and the page counts as valid.
            var page = new RulesPage { StopTime = "" };
            Assert.Equal(string.Empty, page["StopTime"]);
            Assert.True(page.IsValid);

            // With the watched property now equal to true, the same empty value produces the
            // attribute's ErrorMessage.
            page.UseStopTime = true;
            Assert.Equal("StopTime required", page["StopTime"]);
            Assert.False(page.IsValid);

            // Any non-empty value satisfies the rule again while the condition stays on.
            page.StopTime = "Stop";
            Assert.True(page.IsValid);
        }

        [Fact]
        public void BeforeIfAndLaterIfRejectReversedDatesUnlessDisabledOrEmpty()
        {
            var page = new RulesPage();
            Assert.True(page.IsValid);

            // From moves to 6 May, one day after To. Each attribute reports the pair from its own
            // side, so both properties get their own message.
            page.From = new DateTime(2024, 5, 6);
            Assert.Equal("From after To", page["From"]);
            Assert.Equal("To before From", page["To"]);
            Assert.False(page.IsValid);

            // The dates are still reversed, but the DatesDisabled flag switches off both
            // comparisons.
            page.DatesDisabled = true;
            Assert.Equal(string.Empty, page["From"]);
            Assert.Equal(string.Empty, page["To"]);
            Assert.True(page.IsValid);

            page.DatesDisabled = false;
            // The flag is back off and From is still 6 May, yet a null To leaves both messages
            // empty: a missing date means no comparison is made.
            page.To = null;
            Assert.Equal(string.Empty, page["From"]);
            Assert.Equal(string.Empty, page["To"]);
        }

        [Fact]
        public void JsonFileHelperKeepsEveryValueAndDefaultsWhenMissing()
        {
            // A Guid name gives a path that does not exist yet, so the first read tests the
            // missing-file default.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var helper = new JsonFileConfigurationHelper(file);
            try
            {
                // Nothing has been written, so the supplied default comes back.
                Assert.True(helper.ReadBool("CloseConfirmed", true));

                // Two keys are written one after the other. Reading both afterwards shows that the
                // second write kept the first key's value.
                helper.WriteBool("CloseConfirmed", true);
                helper.WriteBool("Other", false);

                Assert.True(helper.ReadBool("CloseConfirmed", false));
                Assert.False(helper.ReadBool("Other", true));
                // A key that was never written still falls back to its default once the file
                // exists.
                Assert.True(helper.ReadBool("Missing", true));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
