/*
 * Tests the lookup and format rules on static helpers: band from frequency, state from ARRL
 * section, contest mode from radio mode, country and WPX prefix from a call, quoted comma fields,
 * ADIF dates and times, and county names. Each test states its expected outputs as one array,
 * compared with the helper run over the inputs. The static constructor calls TestLog.New once, so
 * the country, ADIF county and county lists are loaded before any lookup runs.
 */
using System.Linq;
using Xunit;

namespace ZalleDor.Tests
{
    public class RuleTests
    {
        static RuleTests()
        {
            TestLog.New();
        }

        /// <summary>
        /// 15.0 MHz, outside every band, and abc, which is not a number, both give an empty band.
        /// </summary>
        [Theory]
        [InlineData("14.025", "20")]
        [InlineData("1.8", "160")]
        [InlineData("146.52", "2")]
        [InlineData("5760", "6cm")]
        [InlineData("15.0", "")]
        [InlineData("abc", "")]
        public void BandFromFrequency(string MHz, string band)
        {
            Assert.Equal(band, BandSectionStateLookup.BandFromFrequency(MHz));
        }

        [Fact]
        public void StateFromSectionAndStateOrProvince()
        {
            // Sections map to their state in either case, as wwa shows. A plain state or province
            // maps to itself, and DX gives an empty string.
            Assert.Equal(new[] { "WA", "WA", "CA", "ON", "OR", "BC", "" },
                new[] { "EWA", "wwa", "SDG", "GTA", "OR", "BC", "DX" }.Select(BandSectionStateLookup.StateFromSection));
            // A state gives 1 and a province 2. A section, null, or BC with the second argument
            // true gives 0.
            Assert.Equal(new[] { 1, 2, 0, 0, 0 }, new[] {
                BandSectionStateLookup.CheckIfStateOrProvince("OR", false), BandSectionStateLookup.CheckIfStateOrProvince("BC", false),
                BandSectionStateLookup.CheckIfStateOrProvince("BC", true), BandSectionStateLookup.CheckIfStateOrProvince("EWA", false),
                BandSectionStateLookup.CheckIfStateOrProvince(null, false) });
        }

        [Fact]
        public void ContestModeOfARadioMode()
        {
            // Phone modes, PH included, map to PH, and data modes to DIG. An empty mode stays
            // empty.
            Assert.Equal(new[] { "CW", "PH", "PH", "PH", "DIG", "DIG", "" },
                new[] { "cw", "USB", "FM", "PH", "FT8", "RTTY", "" }.Select(RigInterface.PH_CWorDig));
        }

        [Fact]
        public void LongestListedPrefixAndWPXPrefix()
        {
            int iStart = 0, iStop = 0;
            byte found = 0;
            // iStart and iStop come back by reference as the first and last matching entries. For
            // QQ1ABC found stays 0.
            CountryList.CountryLookup("KH6ABC", CountryList.countryPrefix, CountryList.countryCounter - 1, ref iStart, ref iStop, ref found);
            Assert.Equal("Hawaii KH6", CountryList.countryName[iStart] + " " + CountryList.countryPrefix[iStart]);
            Assert.Equal("Hawaii", CountryList.countryName[iStop]);
            CountryList.CountryLookup("VE7XX", CountryList.countryPrefix, CountryList.countryCounter - 1, ref iStart, ref iStop, ref found);
            Assert.Equal("Canada 03", CountryList.countryName[iStart] + " " + CountryList.countryCQZone[iStart]);
            CountryList.CountryLookup("QQ1ABC", CountryList.countryPrefix, CountryList.countryCounter - 1, ref iStart, ref iStop, ref found);
            Assert.Equal(0, found);

            // 2E0ABC keeps its leading digit as part of the prefix.
            Assert.Equal(new[] { "N7", "KH6", "2E0", "W7", "RA0" }, new[] { "N7ABC", "KH6XX", "2E0ABC", "W7AB", "RAEM" }.Select(CountryList.DeterminePrefix));
        }

        [Fact]
        public void CommaFieldsMayBeQuoted()
        {
            Assert.Equal(new[] { "N7QQ", "Rover, portable", "" }, StringFunctions.ParseCommaDelimitedData("N7QQ,\"Rover, portable\","));
        }

        [Fact]
        public void AdifDateAndTimeFormats()
        {
            // Month 13 gives an empty date. A four-digit time gets no seconds and a six-digit one
            // keeps them, and a null time exports as empty.
            Assert.Equal(new[] { "2026/05/02", "", "14:32", "14:32:05", "20260502", "143205", "" },
                new[] { ADIF.RegularDateFormat("20260502"), ADIF.RegularDateFormat("20261302"), ADIF.RegularTimeFormat("1432"), ADIF.RegularTimeFormat("143205"),
                        ADIF.ADIFDateFormat("2026/05/02"), ADIF.ADIFTimeFormat("14:32:05"), ADIF.ADIFTimeFormat(null) });
        }

        [Fact]
        public void CountyConversionsBothWays()
        {
            // A county name becomes its abbreviation, an abbreviation passes through, and an
            // unknown name comes back unchanged.
            Assert.Equal(new[] { "ORMUL", "ORMUL", "Nowhere" },
                new[] { "ORMUL", "Multnomah", "Nowhere" }.Select(c => CountyClass.ConvertCountyToABBR(c, false)));
            // With true, a lowercase name is still matched.
            Assert.Equal("ORMUL", CountyClass.ConvertCountyToABBR("multnomah", true));
            Assert.Equal(new[] { "WAKNG", "ORXXX" }, new[] { "WAKNG", "ORXXX" }.Select(c => CountyClass.ConvertABBRToCounty(c, false)));
            // For export, the state and county name are joined in the ADIF state,abbreviation
            // form.
            Assert.Equal("OR,MUL", ADIF.ProcessCountyForExport("OR", "Multnomah"));
        }
    }
}
