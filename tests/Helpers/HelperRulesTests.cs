/*
 * Checks the sync tools' helper rules: retrying an action a set number of times, password
 * encryption round trips, normalizing account names, and masking emails and passwords for display.
 */
using System;
using Dallerex.SyncTools.Helpers;
using Xunit;

namespace Dallerex.Tests.Helpers
{
    public class HelperRulesTests
    {
        [Fact]
        public void RetryGivesUpAfterItsAttemptsWithEveryFailure()
        {
            var calls = 0;
            var error = Assert.Throws<AggregateException>(() =>
                RetryHelper.Run(() => { calls++; throw new InvalidOperationException("try " + calls); }, TimeSpan.Zero, 3));

            Assert.Equal(3, calls);
            Assert.Equal(3, error.InnerExceptions.Count);
        }

        [Fact]
        public void RetryStopsAtTheFirstSuccess()
        {
            var calls = 0;
            // The first call throws and the second succeeds, so no third call is made.
            RetryHelper.Run(() => { if (++calls < 2) throw new InvalidOperationException(); }, TimeSpan.Zero, 3);

            Assert.Equal(2, calls);
        }

        [Fact]
        public void PasswordRoundTripsAndIsNotPlain()
        {
            var cipher = PasswordHelper.Encrypt("s3cret-token");

            Assert.NotEqual("s3cret-token", cipher);
            Assert.Equal("s3cret-token", PasswordHelper.Decrypt(cipher));
        }

        [Theory]
        [InlineData("  MyAgency ", "myagency")]
        [InlineData("HTTP://Host.Example", "https://host.example")]
        [InlineData("https://host.example", "https://host.example")]
        public void AccountNameIsTrimmedLoweredAndMadeSecure(string input, string expected)
        {
            Assert.Equal(expected, AccountNameHelper.UpdateAccountName(input));
        }

        [Fact]
        public void ObfuscationKeepsOnlyTheFirstLetterAndTheDomain()
        {
            // Each character of the local part after the first becomes an asterisk (6 for
            // johndoe), and the domain is kept; null gives an empty string.
            Assert.Equal("j******@mail.org", ObfuscationHelper.ObfuscateEmail("johndoe@mail.org"));
            Assert.Equal(string.Empty, ObfuscationHelper.ObfuscateEmail(null));
            // Each password character is replaced, so the length shows but the content does not.
            Assert.Equal("****", ObfuscationHelper.ObfuscatePassword("abcd"));
            Assert.Equal(string.Empty, ObfuscationHelper.ObfuscatePassword(""));
        }
    }
}
