/*
 * Exercises spectral reflectance files end to end: text is written to a temporary file, read back
 * through SpectralReflectance.Read, and then changed or measured. The tests cover appending,
 * averaging, removing and renaming curves, writing plain and first-derivative files, range
 * averages and derivatives on a single curve, and area characteristics. Most tests begin from the
 * three-wavelength, two-curve Sample, so the expected numbers below are traced from its values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JALRATO;
using Xunit;

namespace Tests
{
    public class SpectralReflectanceTests
    {
        /// <summary>
        /// Writes the text to a temporary GB2312 file and opens it as the main window does.
        /// </summary>
        private static SpectralReflectance Open(string text, Separator separator)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text, Encoding.GetEncoding("GB2312"));
            return SpectralReflectance.Read(path, separator);
        }

        private static SpectralReflectance Sample()
        {
            // Wavelengths 500, 501 and 502, curve a = 0.1, 0.2, 0.4 and curve b = 0.3, 0.6, 0.9.
            return Open("Wavelength\ta\tb\n500\t0.1\t0.3\n501\t0.2\t0.6\n502\t0.4\t0.9\n", Separator.Tab);
        }

        [Theory]
        [InlineData(Separator.Tab, "\t")]
        [InlineData(Separator.Comma, ",")]
        [InlineData(Separator.Semicolon, ";")]
        public void ReadSplitsOnTheChosenSeparator(Separator separator, string s)
        {
            // The first header field names the wavelength column and the other fields become curve
            // names, so 0.4 is curve b at the second wavelength (501).
            SpectralReflectance sr = Open(string.Format("Wavelength{0}a{0}b\n500{0}0.1{0}0.2\n501{0}0.3{0}0.4\n", s), separator);
            Assert.Equal(new List<string> { "a", "b" }, sr.CurveNames);
            Assert.Equal(new List<double> { 500, 501 }, sr.Wavelength);
            Assert.Equal(0.4, sr.Find("b").CurveData[1].Value);
            // An empty file gives a collection with no curves rather than an exception.
            Assert.Equal(0, Open("", separator).Count);
        }

        [Theory]
        [InlineData("Wavelength\ta\tb\n500\t0.1\t0.2\n501\t0.x\t0.4\n")]
        [InlineData("Wavelength\ta\tb\n500\t0.1\t0.2\t0.3\n501\t0.3\t0.4\t0.5\n")]
        [InlineData("Wavelength\ta\tb\n")]
        public void ReadRejectsAFileThatDoesNotFitItsHeader(string text)
        {
            // The three cases are an unparseable value ("0.x"), rows with more fields than the
            // header, and a header with no data rows.
            Assert.Throws<FormatException>(() => Open(text, Separator.Tab));
        }

        [Fact]
        public void AppendAddsCurvesOfTheSameWavelengthCountOnly()
        {
            SpectralReflectance sr = Sample();
            sr.Append(Open("Wavelength\tc\n500\t1\n501\t2\n502\t3\n", Separator.Tab));
            // Curve c has three wavelengths like Sample and is added, while d has only two and is
            // left out without an exception.
            sr.Append(Open("Wavelength\td\n500\t1\n501\t2\n", Separator.Tab));
            Assert.Equal(new List<string> { "a", "b", "c" }, sr.CurveNames);
            Assert.Equal(3, sr.Find("c").CurveData[2].Value);
            sr.Append(Sample());
            // Appending Sample again adds a and b a second time, giving the columns Wavelength, a,
            // b, c, a, b; index 5 is the second b, whose row 2 value is 0.9.
            Assert.Equal(0.9, sr.GetDataTable().Rows[2][5]);
        }

        [Fact]
        public void WriteThenReadGivesBackNamesWavelengthsAndValues()
        {
            // The non-ASCII curve name checks that the name survives the write and the read.
            SpectralReflectance sr = Open("Wavelength\tleaf\t叶片\n500\t0.1\t0.3\n501\t0.2\t0.6\n", Separator.Tab);
            string path = Path.GetTempFileName();
            SpectralReflectance.Write(path, sr);
            SpectralReflectance back = SpectralReflectance.Read(path, Separator.Tab);
            Assert.Equal(new List<string> { "leaf", "叶片" }, back.CurveNames);
            Assert.Equal(new List<double> { 500, 501 }, back.Wavelength);
            Assert.Equal(0.6, back.Find("叶片").CurveData[1].Value);
            Assert.Equal(0.1, back.Find("leaf").CurveData[0].Value);
        }

        [Fact]
        public void WriteFirstDerivativeWritesCentralDifferences()
        {
            string path = Path.GetTempFileName();
            SpectralReflectance.WriteFirstDerivative(path, Sample());
            SpectralReflectance derivative = SpectralReflectance.Read(path, Separator.Tab);
            // Only the interior wavelength remains. At 501 the expected values are (0.4 − 0.1) /
            // (502 − 500) = 0.15 for a and (0.9 − 0.3) / 2 = 0.3 for b.
            Assert.Equal(new List<double> { 501 }, derivative.Wavelength);
            Assert.Equal(0.15, derivative.Find("a").CurveData[0].Value, 9);
            Assert.Equal(0.3, derivative.Find("b").CurveData[0].Value, 9);
        }

        [Fact]
        public void GetAverageThenAddAddsTheMeanCurve()
        {
            SpectralReflectance sr = Sample();
            sr.Add(sr.GetAverage(new List<string> { "a", "b" }, "mean"));
            Assert.Equal(new List<string> { "a", "b", "mean" }, sr.CurveNames);
            // At 502 the mean is (0.4 + 0.9) / 2 = 0.65.
            Assert.Equal(0.65, sr.Find("mean").CurveData[2].Value, 9);
        }

        [Fact]
        public void RemoveDropsTheNamedCurves()
        {
            SpectralReflectance sr = Sample();
            sr.Remove(new List<string> { "a" });
            Assert.Equal(new List<string> { "b" }, sr.CurveNames);
            Assert.Null(sr.Find("a"));
        }

        [Fact]
        public void RenameChangesNameInListAndCurve()
        {
            SpectralReflectance sr = Sample();
            sr.Rename("b", "leaf");
            Assert.Equal(new List<string> { "a", "leaf" }, sr.CurveNames);
            Assert.Equal(0.9, sr.Find("leaf").CurveData[2].Value);
        }

        [Fact]
        public void CurveAverageAndDifferentiationUseTheRange()
        {
            SpectralReflectanceCurve curve = Open("Wavelength\ta\n500\t0.1\n501\t0.2\n502\t0.4\n503\t0.9\n", Separator.Tab).Find("a");
            // The average over 501–503 is (0.2 + 0.4 + 0.9) / 3 = 0.5. Starting at 500.5 gives the
            // same result, because 500 lies outside the range and 503 is included.
            Assert.Equal(0.5, curve.Average(501, 503), 9);
            Assert.Equal(0.5, curve.Average(500.5, 503), 9);
            List<Node> derivative = curve.Differentiation(501, 503);
            Assert.Single(derivative);
            Assert.Equal(502, derivative[0].WaveLength);
            // Only 502 has neighbours inside 501–503, and its value is (0.9 − 0.2) / 2 = 0.35.
            Assert.Equal(0.35, derivative[0].Value, 9);
        }

        [Fact]
        public void AreasMeasureCrestAndTroughOfTheShippedAreaFile()
        {
            SpectralReflectanceCurve curve = Open("Wavelength\tleaf\n500\t0.4\n550\t0.6\n670\t0.4\n680\t0.3\n750\t0.6\n"
                + "920\t0.5\n980\t0.5\n1100\t0.5\n1200\t0.5\n1300\t0.5\n", Separator.Tab).Find("leaf");
            Dictionary<string, double> values = new Dictionary<string, double>();
            // Area.xml is read from the test output directory, so it must be copied there.
            foreach (Characteristic c in new Areas(curve, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Area.xml")).AreaCharacteristics)
            {
                Assert.Equal("leaf", c.CurveName);
                values[c.Title] = c.Value;
            }
            // Crest 500-550-670 on a flat continuum of 0.4; trough 550-680-750 on a flat continuum of 0.6.
            Assert.Equal(1.0 / 3, values["Height[550]"], 9);
            Assert.Equal(1.0 / 3, values["P_Area[550]"], 9);
            Assert.Equal(1, values["NH[550]"], 9);
            // The expected depth agrees with 1 − 0.3/0.6, and the height at 550 agrees with 1 −
            // 0.4/0.6.
            Assert.Equal(0.5, values["Depth[680]"], 9);
            Assert.Equal(5.0 / 6, values["Area[680]"], 9);
            Assert.Equal(0.6, values["ND[680]"], 9);

            string path = Path.GetTempFileName();
            // Each Area element carries a Type and a comma-separated Parameter of three
            // wavelengths, so two elements are expected to give two areas.
            File.WriteAllText(path, "<Areas><Area Type=\"1\" Parameter=\"500,550,670\"/><Area Type=\"0\" Parameter=\"550,680,750\"/></Areas>");
            Assert.Equal(2, Areas.GetAreas(path).Count);
        }
    }
}
