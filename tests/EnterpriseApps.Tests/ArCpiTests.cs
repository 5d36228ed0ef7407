/*
 * Tests the cpixml import: whole files go through ArCpiEntries.Import, which is expected to return
 * counts of containers, objects and facets, while the smaller tests build Coordinate, AttrDicts,
 * Polygon and Material from single elements. Each input is written to its own temp file, and
 * variants of the sample document are made with string.Replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ar.Std;
using ArCpi;
using CadHost;
using Elite.Api.Gef;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class ArCpiTests
    {
        // Two nested containers with three objects: 10 (two triangles, red material, height
        // relation), 11 (a space: an outline) and 12 (a solid of two faces).
        const string Document = @"<cpixml unit='m'>
  <container ID='1' name='Building'>
    <container ID='2' name='Floor'>
      <object3D ID='10' matID='100'/>
      <object3D ID='11'/>
    </container>
    <object3D ID='12'/>
  </container>
  <material ID='100' name='Concrete'><diff r='255' g='0' b='0'/><trans v='0.5'/></material>
  <property refID='11' name='cpiComponentType' datatype='string'>Space</property>
  <hRefs unit='m'><hRef ID='1' z='0'/><hRef ID='2' z='3.0'/><hRefRel refID='10' hRefL='1' hRefU='2'/></hRefs>
  <data3D refID='10'><p x='0' y='0' z='0'/><p x='1' y='0' z='0'/><p x='1' y='1' z='0'/><p x='0' y='1' z='0'/>
    <t p1='0' p2='1' p3='2'/><t p1='0' p2='2' p3='3'/></data3D>
  <data3D refID='11'><p x='0' y='0' z='0'/><p x='4' y='0' z='0'/><p x='4' y='4' z='0'/><p x='0' y='4' z='0'/>
    <pl points='0 1 2 3'/></data3D>
  <data3D refID='12' unit='cm'><p x='0' y='0' z='0'/><p x='50' y='0' z='0'/><p x='0' y='50' z='0'/><p x='0' y='0' z='50'/>
    <solid><face><t p1='0' p2='1' p3='2'/></face><face><t p1='0' p2='1' p3='3'/></face></solid></data3D>
</cpixml>";

        static string WriteDocument(string document = Document)
        {
            string file = Path.Combine(Path.GetTempPath(), "cpi_" + Guid.NewGuid().ToString("N") + ".cpixml");
            File.WriteAllText(file, document);
            return file;
        }

        [Fact]
        public void ImportBuildsContainersObjectsAndFacets()
        {
            // Expected are two containers (1 and 2), three objects (10, 11 and 12) and four
            // facets: two triangles from 10 and two faces from 12. With false, the space 11 adds
            // no facet.
            Assert.Equal((2, 3, 4), ArCpiEntries.Import(WriteDocument(), false));
        }

        [Fact]
        public void ChildListedBeforeItsParentIsImportedInEveryRun()
        {
            // 13, a child of 12 with one triangle, comes first in its container.
            string file = WriteDocument(Document.Replace("<object3D ID='12'/>", "<object3D ID='13' refID='12'/><object3D ID='12'/>")
                .Replace("</cpixml>", "<data3D refID='13'><p x='0' y='0' z='0'/><p x='1' y='0' z='0'/><p x='0' y='1' z='0'/><t p1='0' p2='1' p3='2'/></data3D></cpixml>"));
            // Ten runs check that the counts do not depend on whether 13 or its parent 12 is
            // handled first. Each run must give three objects and five facets, the fifth being
            // 13's one triangle.
            for (int run = 0; run < 10; run++)
                Assert.Equal((2, 3, 5), ArCpiEntries.Import(file, false));
        }

        [Fact]
        public void UnknownUnitFailsTheWholeImportOnTheCallersThread()
        {
            // The import does not know the unit 'meter'. The test expects the error to come out of
            // Import itself, wrapped in an AggregateException.
            var e = Assert.Throws<AggregateException>(() => ArCpiEntries.Import(WriteDocument(Document.Replace("<cpixml unit='m'>", "<cpixml unit='meter'>")), false));
            // Flatten unwraps nested AggregateExceptions, and GetBaseException walks down to the
            // NotImplementedException at the bottom of the chain.
            Assert.IsType<NotImplementedException>(e.Flatten().InnerException.GetBaseException());
        }

        [Fact]
        public void SpacesGiveFacetsOnlyWhenHollowsAreFilled()
        {
            // With true, the outline of space 11 counts as one more facet: 4 + 1 = 5.
            Assert.Equal(5, ArCpiEntries.Import(WriteDocument(), true).Facets);
        }

        static Coordinate Point(string data3D) => new Coordinate(XElement.Parse(data3D).Descendants("p").First());

        [Fact]
        public void PointsConvertToNanometresInTheNearestUnit()
        {
            // The data3D's own unit applies: 2.5 cm is 2.5 × 10^7 nm.
            Assert.Equal(2.5e7, Point("<data3D unit='cm'><p x='2.5' y='0' z='0'/></data3D>").X);
            // The inner mm wins over the document's m: 3 mm is 3 × 10^6 nm, where m would give 3 ×
            // 10^9.
            Assert.Equal(3e6, Point("<doc unit='m'><data3D unit='mm'><p x='3' y='0' z='0'/></data3D></doc>").X);
        }

        [Fact]
        public void HeightRelationsNeedTheirReferencesFirst()
        {
            Assert.NotNull(new AttrDicts(XElement.Parse(Document)).GetObjHeigthRelation(10));
            var late = XElement.Parse("<cpixml><hRefs unit='m'><hRefRel refID='10' hRefL='1'/><hRef ID='1' z='0'/></hRefs></cpixml>");
            // Here the hRefRel names hRef 1 before that hRef has been read. The constructor is
            // expected to throw a plain Exception that carries the KeyNotFoundException.
            var e = Assert.Throws<Exception>(() => new AttrDicts(late));
            Assert.IsType<KeyNotFoundException>(e.InnerException);
        }

        [Fact]
        public unsafe void FacetsFromPrimitives()
        {
            var doc = XElement.Parse(@"<data3D unit='m'><p x='0' y='0' z='0'/><p x='1' y='0' z='0'/><p x='1' y='1' z='0'/><p x='0' y='1' z='0'/>
                <pl points='0 1 2 3'/><pl type='Chain' points='0 1 2'/><pl points='0 1 2 3'><t p1='0' p2='1' p3='2'/></pl></data3D>");
            var points = doc.Elements("p").Select(p => new Coordinate(p)).ToList();
            var polygons = doc.Elements("pl").Select(pl => new Polygon(points, pl)).ToList();
            std.fk f = default;
            foreach (var polygon in polygons)
                polygon.AddFacetPoints(&f.surfPoints, &f.surfCmds, &f.curvePoints, &f.curveCmds);
            // outline: one facet of four points; chain: a curve; outline with a triangle: the triangle only
            Assert.Equal((2, 4, 3), (f.surfCmds.size(), f.surfCmds.at(0), f.surfCmds.at(1)));
            Assert.Equal((1, 3), (f.curveCmds.size(), f.curveCmds.at(0)));
            // Surface points are the outline's four plus the triangle's three. The triangle's
            // points start at index 4, so index 5 is its p1, at x = 1 m = 1e9 nm.
            Assert.Equal(7, f.surfPoints.size());
            Assert.Equal(1e9, f.surfPoints.at(5)->x);
            std.fk.duf(&f);
        }

        [Fact]
        public unsafe void MaterialPenByDiffuseColourElseFallback()
        {
            Ge_PrintPar* printPar = *(Ge_PrintPar**)Ge_PrintPar.CcGetPrintPar().ToPointer();
            printPar->SetPen(20, 0x030201);
            // The first material's diffuse colour is expected to find pen 20, set just above. The
            // second, with red and blue swapped, is expected to fall back to pen 853.
            Assert.Equal(20, new Material(XElement.Parse("<material name='a'><diff r='1' g='2' b='3'/></material>")).ElitePen());
            Assert.Equal(853, new Material(XElement.Parse("<material name='b'><diff r='3' g='2' b='1'/></material>")).ElitePen());
        }
    }
}
