using System;
using System.Collections.Generic;
using System.Windows.Forms;
using arDotNet.Ifc;
using arDotNet.Ifc4;
using arDotNet.Provider.Cad;
using CadHost;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// 007 arDotNet: the IFC settings dialogs as the host fills and reads them, and the CAD database
    /// layer against the CAD database of db/setup.sh (setting CadDb).
    /// </summary>
    public class arDotNetTests
    {
        /// <summary>Shows the dialog modal as the host does and clicks the given button once it is up.</summary>
        static void Confirm(Form form, string button)
        {
            form.Shown += (s, e) => TestUtil.Field<Button>(form, button).PerformClick();
            form.ShowDialog();
        }

        [Fact]
        public void Ifc2x3ImportDialogHandsBackEachOption()
        {
            using (var dlg = new FormIfcImportSetting
            {
                // The types kept in the form's own fields come last: a page change before Load
                // derives them from the pages.
                LoadType = 2, CodingLevel = 1, CalcGenerate = true, ObstatAutoFillOpen = true, WallConnectType = 3,
                WallConnectTolerance = 0.1, DoorCreateType = 2, WindowCreateType = 1,
                ColumnCreateType = 2, BeamCreateType = 1, WallLimitPlaneType = 2,
            })
            {
                Confirm(dlg, "controlButtonOk");
                Assert.True(dlg.Result);
                Assert.Equal(new object[] { (short)2, (short)1, true, true, (short)3, 0.1, (short)2, (short)1, (short)2, (short)1, (short)2 },
                             new object[] { dlg.LoadType, dlg.CodingLevel, dlg.CalcGenerate, dlg.ObstatAutoFillOpen, dlg.WallConnectType, dlg.WallConnectTolerance,
                                            dlg.DoorCreateType, dlg.WindowCreateType, dlg.ColumnCreateType, dlg.BeamCreateType, dlg.WallLimitPlaneType });
            }
        }

        [Fact]
        public void Ifc2x3ExportDialogHandsBackEachOption()
        {
            using (var dlg = new FormIfcExportSetting
            {
                CodingLevel = 3, ExportCalcData = true, CalcDataBeforeExport = true, SpaceRep = 2, DoorRep = 1,
                RoofPatRep = 2, WindowRep = 1, MappingLevel = 3, WallMaxClipping = 7,
            })
            {
                Confirm(dlg, "controlButtonOK");
                Assert.True(dlg.Result);
                Assert.Equal(new object[] { (short)3, true, true, (short)2, (short)1, (short)2, (short)1, (short)3, 7u },
                             new object[] { dlg.CodingLevel, dlg.ExportCalcData, dlg.CalcDataBeforeExport, dlg.SpaceRep, dlg.DoorRep,
                                            dlg.RoofPatRep, dlg.WindowRep, dlg.MappingLevel, dlg.WallMaxClipping });
            }
        }

        [Fact]
        public void Ifc4ImportDialogHandsBackEachOptionWithTheReferenceSystem()
        {
            using (var dlg = new FormIfc4ImportSetting
            {
                LoadType = 2, CodingLevel = 1, CalcGenerate = true, ObstatEnabled = true, ObstatAutoFillOpen = true, UseLoadBearing = true,
                IfcPosition = 4, ElitePosition = 2, WallConnectType = 1, ConnectWallsOfVaryingHeights = true, ConnectRoundWalls = true,
                DoorCreateType = 2, WindowCreateType = 2,
                SpaceCreateType = 2, ColumnCreateType = 2, BeamCreateType = 1, WallClippingPlaneType = 1,
            })
            {
                Confirm(dlg, "controlButtonOk");
                Assert.True(dlg.Result);
                Assert.Equal(new object[] { (short)2, (short)1, true, true, true, true, (short)4, (short)2, (short)1, true, true,
                                            (short)2, (short)2, (short)2, (short)2, (short)1, (short)1 },
                             new object[] { dlg.LoadType, dlg.CodingLevel, dlg.CalcGenerate, dlg.ObstatEnabled, dlg.ObstatAutoFillOpen, dlg.UseLoadBearing,
                                            dlg.IfcPosition, dlg.ElitePosition, dlg.WallConnectType, dlg.ConnectWallsOfVaryingHeights, dlg.ConnectRoundWalls,
                                            dlg.DoorCreateType, dlg.WindowCreateType, dlg.SpaceCreateType, dlg.ColumnCreateType, dlg.BeamCreateType,
                                            dlg.WallClippingPlaneType });
            }
        }

        [Fact]
        public void Ifc4ExportDialogHandsBackEachOption()
        {
            using (var dlg = new FormIfc4ExportSetting
            {
                CodingLevel = 1, ExportAllStoreys = true, GeoRefSite = true, ExportCalcData = true, CalcDataBeforeExport = true,
                SpaceRep = 2, DoorRep = 1, RoofPatRep = 2, WallPly = 1, WindowRep = 1, MappingLevel = 2, WallMaxClipping = 9, WallRep = 2,
            })
            {
                Confirm(dlg, "controlButtonOK");
                Assert.True(dlg.Result);
                Assert.Equal(new object[] { (short)1, true, true, true, true, (short)2, (short)1, (short)2, (short)1, (short)2, 9u, (short)2 },
                             new object[] { dlg.CodingLevel, dlg.ExportAllStoreys, dlg.GeoRefSite, dlg.ExportCalcData, dlg.CalcDataBeforeExport,
                                            dlg.SpaceRep, dlg.DoorRep, dlg.RoofPatRep, dlg.WindowRep, dlg.MappingLevel, dlg.WallMaxClipping, dlg.WallRep });
            }
        }

        [Fact]
        public void OpeningTheCadDatabaseSeedsIdRangesAndChecksSchemaVersionAndFunctions()
        {
            ArDotNetEntries.OpenCadDatabase();
            Assert.True(DB.Initialized());
            DB.Get().SetDbVersion(false, ArDotNetEntries.MajorVersion, 0);
            DatabaseStatus status = DB.Get().DatabaseStatus;
            status.Reset();
            status.Update(ArDotNetEntries.Schema, ArDotNetEntries.MajorVersion, 0);
            Assert.True(status.Available, status.ToString());
        }
    }
}
