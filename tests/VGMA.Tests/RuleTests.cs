/*
 * Checks the window's numeric helpers with fixed inputs. These cover the matrix coding methods,
 * signed angles and their wrap at plus or minus pi, and the circular mean of angles. They also
 * cover index sorting and how each vector's missing and inapplicable sample lists are built from
 * landmark flags and forced entries. Every call goes through a shown Form1 in Ui.Run, since the
 * helpers are instance methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class RuleTests
{
    [Theory]
    [InlineData(50, 20, 100, 1, 3)]
    [InlineData(100, 20, 100, 1, 7)]
    [InlineData(30, 10, 50, 2, 5)]
    [InlineData(50, 10, 50, 2, 9)]
    [InlineData(7, 7, 7, 2, 5)]
    [InlineData(10, 1, 100, 3, 5)]
    [InlineData(100, 1, 100, 3, 9)]
    [InlineData(4, 4, 4, 3, 5)]
    [InlineData(4, 1, 9, 4, -1)]
    public void MatrixCodeMethods(double val, double min, double max, int method, int code)
    {
        Ui.Run(form => Assert.Equal(code, form.MatrixCode(val, min, max, method)));
    }

    [Fact]
    public void AnglesWrapAtPlusMinusPi()
    {
        Ui.Run(form =>
        {
            // The eight-argument form gives the signed angle from the first vector to the second:
            // a quarter turn one way is pi/2, the other way -pi/2, and opposite vectors give pi.
            Assert.Equal(Math.PI / 2, form.Angle(0, 0, 1, 0, 5, 5, 5, 9), 9);
            Assert.Equal(-Math.PI / 2, form.Angle(0, 0, 1, 0, 5, 9, 5, 5), 9);
            Assert.Equal(Math.PI, form.Angle(0, 0, 1, 0, 0, 0, -1, 0), 9);
            // Just past opposite on the other side wraps to near -pi rather than going beyond pi.
            Assert.True(form.Angle(0, 0, 1, 0, 0, 0, -1, -1e-6) < -3.14);
            Assert.Equal(-Math.PI / 2, form.Angle(0, 1, 1, 0), 9);
            // Parallel vectors whose cosine rounds past 1 or -1.
            Assert.Equal(0, form.Angle(0, 0, 1, 6, 0, 0, 3, 18));
            Assert.Equal(Math.PI, form.Angle(0, 0, 1, 6, 0, 0, -3, -18));
            Assert.Equal(0, form.Angle(1, 6, 3, 18));
            // Sums beyond plus or minus pi wrap by 2 pi: 3 + 1 = 4 becomes 4 - 2 pi, and 0.2 + 0.3
            // stays 0.5.
            Assert.Equal(4 - 2 * Math.PI, form.AngleAdd(3, 1), 9);
            Assert.Equal(2 * Math.PI - 4, form.AngleAdd(-3, -1), 9);
            Assert.Equal(0.5, form.AngleAdd(0.2, 0.3), 9);
        });
    }

    [Fact]
    public void MeanAngleIsCircular()
    {
        Ui.Run(form =>
        {
            // 3.1 and -3.1 average to plus or minus pi across the wrap, not to 0; an empty list
            // yields -10.
            Assert.Equal(Math.PI, Math.Abs(form.MeanAngle(new List<double> { 3.1, -3.1 })), 9);
            Assert.Equal(0.2, form.MeanAngle(new List<double> { 0.1, 0.3 }), 9);
            Assert.Equal(-10, form.MeanAngle(new List<double>()));
        });
    }

    [Fact]
    public void SortListsGiveIndicesInOrder()
    {
        Ui.Run(form =>
        {
            // SortList returns indices in ascending order of value, with ties kept in index order;
            // SortListInverse does the same in descending order.
            Assert.Equal(new[] { 1, 0, 2 }, form.SortList(new List<int> { 5, 2, 9 }));
            Assert.Equal(new[] { 1, 0, 2 }, form.SortList(new List<int> { 3, 1, 3 }));
            Assert.Equal(new[] { 2, 0, 1 }, form.SortList(new List<double> { 0.5, 0.7, 0.1 }));
            Assert.Equal(new[] { 2, 0, 1 }, form.SortListInverse(new List<int> { 5, 2, 9 }));
            Assert.Equal(new[] { 0, 2, 1 }, form.SortListInverse(new List<int> { 4, 1, 4 }));
        });
    }

    [Fact]
    public void FindInapplicableVectorsFollowsLandmarkFlagsAndForcedEntries()
    {
        Ui.Run(form =>
        {
            Data.Open(form, Data.Five());
            // The duplicate forced 2 shows once in inapplicable. Sample 0's missing landmark 1
            // makes 1 - 2 missing for sample 0 and labels it Missing in the list.
            form.Vector[0].forcedInappl.AddRange(new[] { 2, 2 });
            form.Vector[2].forcedInappl.Add(4);
            form.Sample[0].missing[0] = true;
            form.FindInapplicableVectors();
            Assert.Equal(new[] { 0 }, form.Vector[0].missing.Distinct());
            Assert.Equal(new[] { 2 }, form.Vector[0].inapplicable);
            Assert.Equal(new[] { 4 }, form.Vector[1].inapplicable);
            // Vector 3 - 4 is missing for delta, which misses landmark 4. It is inapplicable for
            // eps from both eps's landmark 3 and the forced entry, listed once.
            Assert.Equal(new[] { 3 }, form.Vector[2].missing);
            Assert.Equal(new[] { 4 }, form.Vector[2].inapplicable);
            Assert.Equal("1 - 2: Missing", Ui.Get<System.Windows.Forms.ListBox>(form, "lbVectors").Items[0]);
        });
    }
}
