/*
 * Checks the parser layer directly, without a window: Helpers.convert_SpiritNumberType turns
 * SPIRIT number text into a uint, SpiritValues and SpiritDependency raise located
 * CompileExceptions, ParserCore.FindRegister fills and reads a RegisterMatchList cache, and
 * SpiritRegDimList reads and deletes elements by index.
 */
using System;
using parser;
using Xunit;

namespace spiritxml.Tests
{
    /// <summary>
    /// The rules the conversion stages rest on: SPIRIT numbers, the located compile errors, the
    /// register lookup and its cache, and the parser's list.
    /// </summary>
    public class ParserRulesTests
    {
        /// <summary>
        /// Suffixes scale by powers of 1024: "4k" is 4 × 1024 = 4096 and "3G" is 3 × 2^30 =
        /// 3221225472. "#" and "0x" both mark hex, and surrounding spaces and a "+" sign are
        /// accepted.
        /// </summary>
        [Theory]
        [InlineData("0x1F", 31u)]
        [InlineData("#1f", 31u)]
        [InlineData("4k", 4096u)]
        [InlineData("12", 12u)]
        [InlineData(" +0X10 ", 16u)]
        [InlineData("3G", 3221225472u)]
        public void SpiritNumbersConvert(string text, uint expected)
        {
            uint value = 0;
            Assert.Equal(0, Helpers.convert_SpiritNumberType(text, ref value));
            Assert.Equal(expected, value);
        }

        [Theory]
        [InlineData("0xZZ")]
        [InlineData("-1")]
        [InlineData("4g")]
        [InlineData("0x100000000")]
        [InlineData("1t")]
        [InlineData("")]
        public void OtherTextOrAValuePast32BitsIsRefused(string text)
        {
            // A refused text returns non-zero and leaves value untouched. "0x100000000" is 2^32,
            // one past the largest uint, and "4g" would also be 4 × 2^30 = 2^32.
            uint value = 7;
            Assert.NotEqual(0, Helpers.convert_SpiritNumberType(text, ref value));
            Assert.Equal(7u, value);
        }

        [Fact]
        public void ABadNumberThrowsACompileExceptionWithItsLocation()
        {
            // The two constructor arguments become the line and character shown in the message.
            SpiritValues values = new SpiritValues(3, 5);
            values.value = "-1";
            CompileException ex = Assert.Throws<CompileException>(() => values.Compile());
            Assert.Equal("(tag: \"spirit:value\" line: 3 character: 5): Error converting value", ex.Message);

            SpiritDependency dependency = new SpiritDependency(8, 2);
            dependency.value = "1";
            dependency.mask = "0xZZ";
            ex = Assert.Throws<CompileException>(() => dependency.Compile());
            Assert.Equal("(tag: \"spirit:dependency\" line: 8 character: 2): Error converting mask in dependency", ex.Message);
        }

        [Fact]
        public void FindRegisterAnswersTheSecondLookupFromItsCache()
        {
            SpiritRegisterList registers = new SpiritRegisterList();
            foreach (string name in new[] { "CTRL", "STAT" })
            {
                SpiritRegister register = new SpiritRegister(1, 1);
                register.name = name;
                registers.ElementAdd(register);
            }
            RegisterMatchList matches = new RegisterMatchList();
            ParserCore core = new ParserCore("f", "c", "0x0", "d", 0, 4, 0, 80, 0, 0, 0, 0, 0, 0, 0, true, true, true, true, 2, 3, 4, 8, false, true);

            // The first lookup finds STAT at index 1 and records one match.
            SpiritRegister found = core.FindRegister(registers, matches, "STAT");
            Assert.Same(registers.Element(1), found);
            Assert.Equal(1, matches.element_count);

            // With STAT deleted from the list, the second lookup still returns the same object, so
            // it must come from the cache.
            registers.ElementDelete(1);
            Assert.Same(found, core.FindRegister(registers, matches, "STAT"));
            // An unknown name gives null and adds no match; the count stays at 1.
            Assert.Null(core.FindRegister(registers, matches, "NONE"));
            Assert.Equal(1, matches.element_count);
        }

        [Fact]
        public void ListElementsAreReadForwardAndBackAfterDeletes()
        {
            SpiritRegDimList list = new SpiritRegDimList();
            foreach (string s in new[] { "a", "b", "c", "d", "e" })
                list.ElementAdd(s);
            Assert.Equal("d", list.Element(3));
            Assert.Equal("b", list.Element(1));
            // Deleting index 2 returns 1. Index 4 no longer exists in the four remaining elements,
            // so deleting it returns 0.
            Assert.Equal(1, list.ElementDelete(2));
            Assert.Equal(0, list.ElementDelete(4));
            // After the delete, later elements shift down by one, so "d" moves from index 3 to
            // index 2.
            Assert.Equal("d", list.Element(2));
            Assert.Equal("a", list.Element(0));
            Assert.Null(list.Element(4));
            Assert.Equal(4, list.element_count);
        }
    }
}
