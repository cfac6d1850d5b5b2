/*
 * Runs xUnit facts over the argument, date, rounding, file, membership, slicing and string
 * extensions. Each fact calls the extensions on literal inputs and compares the results with
 * expected values. For CastValue the facts also pin down which exception is thrown, or collected,
 * in each failure case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BelvaNo.Extensions.ArgumentExtensions;
using BelvaNo.Extensions.DateTimeExtensions;
using BelvaNo.Extensions.FileExtensions;
using BelvaNo.Extensions.LinqExtensions;
using BelvaNo.Extensions.StringExtensions;
using Xunit;

namespace BelvaNo.Extensions.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets a fresh dictionary.
        /// name=Ann and count=3 split at '=', while flag has no '=' and is expected to become a key
        /// with an empty value.
        /// </summary>
        private readonly Dictionary<string, string> args = new[] { "name=Ann", "count=3", "flag" }.Parse();

        [Fact]
        public void ParseAndCastValueReadTypedValues()
        {
            Assert.Equal("", args["flag"]);
            Assert.Equal("Ann", args.CastValue<string>("name"));
            Assert.Equal(3, args.CastValue<int>("count"));
        }

        [Fact]
        public void CastValueThrowsForMissingKeyAndBadValue()
        {
            // A missing key throws KeyNotFoundException carrying the second argument as its
            // message.
            Assert.Equal("no age", Assert.Throws<KeyNotFoundException>(() => args.CastValue<int>("age", "no age")).Message);
            // A value that will not convert gives an InvalidCastException with invalidCastMessage,
            // wrapping the FormatException from the conversion.
            var ex = Assert.Throws<InvalidCastException>(() => args.CastValue<int>("name", invalidCastMessage: "not a number"));
            Assert.Equal("not a number", ex.Message);
            Assert.IsType<FormatException>(ex.InnerException);
        }

        [Fact]
        public void CastValueCollectsErrorsWhenGivenAList()
        {
            var errors = new List<Exception>();
            // Given a list, failures are appended in call order instead of thrown, and default(T),
            // here 0, is returned.
            Assert.Equal(0, args.CastValue<int>("age", exceptions: errors));
            Assert.Equal(0, args.CastValue<int>("name", exceptions: errors));
            Assert.Equal(0, args.CastValue<int>("name", invalidCastMessage: "bad", exceptions: errors));
            Assert.IsType<KeyNotFoundException>(errors[0]);
            // Without invalidCastMessage the FormatException is stored as it is. With one, it is
            // wrapped, as errors[2] shows.
            Assert.IsType<FormatException>(errors[1]);
            Assert.Equal("bad", Assert.IsType<InvalidCastException>(errors[2]).Message);
        }

        [Fact]
        public void ToReadableTime()
        {
            // These use the wall clock, so the expected strings assume each assertion runs well
            // within a second. A time eight days back falls back to the short date.
            Assert.Equal("Now", DateTime.Now.ToReadableTime());
            Assert.Equal("5 seconds ago", DateTime.Now.AddSeconds(-5).ToReadableTime());
            Assert.Equal("1 minute ago", DateTime.Now.AddMinutes(-1).ToReadableTime());
            Assert.Equal("2 hours ago", DateTime.Now.AddHours(-2).ToReadableTime());
            Assert.Equal("3 days ago", DateTime.Now.AddDays(-3).ToReadableTime());
            var old = DateTime.Now.AddDays(-8);
            Assert.Equal(old.ToShortDateString(), old.ToReadableTime());
        }

        [Fact]
        public void RoundInBothNamespaces()
        {
            Assert.Equal(2.35, BelvaNo.Extensions.Double.DoubleExtensions.Round(2.3456, 2));
            // Rounding 2.5 to zero places is expected to give 2, so halves go to the even
            // neighbour.
            Assert.Equal(2, BelvaNo.Extensions.DoubleExtensions.DoubleExtensions.Round(2.5, 0));
        }

        [Fact]
        public void NameWithoutExtension()
        {
            // The folder name contains a dot, so only the file's own extension may be dropped.
            Assert.Equal("report", new FileInfo(Path.Combine("dir.d", "report.txt")).NameWithoutExtension());
        }

        [Fact]
        public void MembershipChecks()
        {
            Assert.True(2.IsIn(1, 2, 3));
            Assert.True(4.IsNotIn(new List<int> { 1, 2, 3 }));
            // A null value is expected not to be found, even in an array holding null.
            Assert.False(((string)null).IsIn(new string[] { null }));
            // The comparer comes before the params values here but after the list in the next
            // overload.
            Assert.True("A".IsIn(StringComparer.OrdinalIgnoreCase, "a", "b"));
            Assert.True("B".IsIn(new List<string> { "b" }, StringComparer.OrdinalIgnoreCase));
            Assert.True(new[] { 1, 2 }.ContainsAny(new[] { 5, 2 }));
            Assert.False(new[] { 1, 2 }.ContainsAll(new[] { 1, 3 }));
        }

        [Fact]
        public void ForEachVisitsEveryItem()
        {
            var seen = new List<int>();
            new HashSet<int> { 1, 2, 3 }.ForEach(seen.Add);
            Assert.Equal(new[] { 1, 2, 3 }, seen);
        }

        [Fact]
        public void SliceWithPositiveAndNegativeEnd()
        {
            int[] digits = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            // The end is exclusive: Slice(2, 5) takes indexes 2, 3 and 4. A negative end counts
            // back from the length, so -1 means 10 - 1 = 9 and the slice stops before index 9.
            Assert.Equal(new[] { 2, 3, 4 }, digits.Slice(2, 5));
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8 }, digits.Slice(2, -1));
            Assert.Equal(new[] { 6, 7, 8 }, digits.Slice(6, -1));
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, digits.Slice(0, -1));
        }

        [Fact]
        public void PadLeftWithSpacing()
        {
            // Expected values fit this rule: take 6 - 2 = 4 characters, left-padded with '0', then
            // add 2 '0's. "42" becomes "0042" + "00", and "123456" is cut to "1234" + "00".
            Assert.Equal("004200", "42".PadLeftWithSpacing(6, 2, '0'));
            Assert.Equal("123400", "123456".PadLeftWithSpacing(6, 2, '0'));
        }

        [Fact]
        public void AlphanumericAndNumberChecks()
        {
            Assert.True("ab12".IsAlphanumeric());
            Assert.False("a-b".IsAlphanumeric());
            // A number is an optional minus sign, then optional digits, then optionally a point
            // followed by at least one digit. That is why "1." and "" fail.
            foreach (string number in new[] { "-1.5", ".5", "-.5", "5", "-5" })
                Assert.True(number.IsNumber(), number);
            foreach (string notNumber in new[] { "-", "1.", "1-2", "1..5", "", "1a" })
                Assert.False(notNumber.IsNumber(), notNumber);
        }

        [Fact]
        public void RemoveAndFilterWords()
        {
            // Every occurrence of each given string is removed.
            Assert.Equal("ac", "a-b-c".Remove("-", "b"));
            // With a mask character, matches are found case-insensitively and replaced one mask
            // per letter. Without one, they are deleted and the surrounding spaces stay.
            Assert.Equal("a *** and a dog", "a Cat and a dog".FilterWords('*', "cat"));
            Assert.Equal("a  and a ", "a cat and a dog".FilterWords("cat", "dog"));
        }

        [Fact]
        public void EncodingRoundTrip()
        {
            byte[] bytes = "hé".ToBytes(Encoding.UTF8);
            Assert.Equal("hé", bytes.ToString(Encoding.UTF8));
            // é takes two bytes in UTF-8, so the three bytes encode to four Base64 characters with
            // no padding.
            Assert.Equal("aMOp", bytes.ToBase64String());
        }

        [Fact]
        public void Right()
        {
            Assert.Equal("lo", "hello".Right(2));
            Assert.Equal("hi", "hi".Right(5));
            // A count past the length gives the whole string, and a negative count gives an empty
            // one.
            Assert.Equal("", "hi".Right(-1));
        }
    }
}
