/*
 * Checks named elements in a ChartNamedElementCollection: renames raise its events and repaint the
 * chart, and taken names are refused on rename and on add. An element outside any collection may
 * take any name, and Chart and Common come through the parent. xUnit makes a new instance per
 * test, so each test has its own chart, collection and heard list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Tests
{
    public class ChartElementTests
    {
        private class TestElement : ChartNamedElement
        {
            public TestElement(string name) : base(name) { }
        }

        private readonly Chart chart = new Chart();
        private readonly ChartNamedElementCollection<TestElement> elements;
        private readonly List<string> heard = new List<string>();

        public ChartElementTests()
        {
            this.elements = new ChartNamedElementCollection<TestElement>(this.chart);
            // Each entry also holds the element's Name when the event fires, so "A>B A" shows
            // Changing came before the rename and "A>B B" that Changed came after it.
            this.elements.NameReferenceChanging += (s, e) => this.heard.Add("changing " + e.OldName + ">" + e.NewName + " " + e.Element.Name);
            this.elements.NameReferenceChanged += (s, e) => this.heard.Add("changed " + e.OldName + ">" + e.NewName + " " + e.Element.Name);
        }

        [Fact]
        public void RenameToFreeNameIsHeardAndRepaintsTheChart()
        {
            Form form = new Form();
            form.Controls.Add(this.chart);
            form.Show();
            bool repainted = false;
            // Invalidated is watched to check that the rename asks the chart to repaint.
            this.chart.Invalidated += (s, e) => repainted = true;
            TestElement a = new TestElement("A");
            this.elements.Add(a);

            a.Name = "B";

            Assert.Equal("B", a.Name);
            Assert.Equal(new[] { "changing A>B A", "changed A>B B" }, this.heard);
            Assert.True(repainted);
            Assert.Same(this.chart, a.Chart);
            form.Close();
        }

        [Fact]
        public void TakenNameIsRefusedOnRenameAndOnAdd()
        {
            TestElement a = new TestElement("A");
            this.elements.Add(a);
            this.elements.Add(new TestElement("B"));

            // B is held by the other element, so the rename must throw naming B, keep A and raise
            // neither event.
            ArgumentException renamed = Assert.Throws<ArgumentException>(() => a.Name = "B");
            Assert.Contains("'B'", renamed.Message);
            Assert.Equal("A", a.Name);
            Assert.Empty(this.heard);

            Assert.Throws<ArgumentException>(() => this.elements.Add(new TestElement("A")));
            Assert.Equal(2, this.elements.Count);
        }

        [Fact]
        public void OutsideACollectionAnyNameIsTaken()
        {
            TestElement a = new TestElement("A");
            this.elements.Add(new TestElement("B"));
            this.elements.Add(a);
            // Remove clears the parent, so nothing checks B against the collection and the element
            // loses its chart.
            this.elements.Remove(a);

            a.Name = "B";

            Assert.Equal("B", a.Name);
            Assert.Null(a.Chart);
            Assert.Empty(this.heard);
        }

        [Fact]
        public void ToStringGivesTypeAndName()
        {
            Assert.Equal("TestElement-A", new TestElement("A").ToString());
            // An empty name leaves only the type name, without the dash.
            Assert.Equal("TestElement", new TestElement("").ToString());
        }

        [Fact]
        public void ChartIsFoundThroughTheParentAndEqualsIsByReference()
        {
            TestElement a = new TestElement("A");
            Assert.Null(a.Chart);
            this.elements.Add(a);

            Assert.Same(this.chart, a.Chart);
            Assert.Same(this.chart.CommonElements, a.Common);
            Assert.True(a.Equals(a));
            // Same name but another object is not equal, so equality is by reference.
            Assert.False(a.Equals(new TestElement("A")));
            a.Dispose();
        }
    }
}
