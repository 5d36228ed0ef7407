// Stand-in of the native CAD program: its CPIXML import command (006_ArCpi). The command asks for
// the file, builds the root container and takes the facets into the drawing; here they land in
// the stand-in's facet buffers (stubs/CadNative/CpiNative.cs). The pen table is the setting Pens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ar.Std;
using ArCpi;
using arDotNet.Cpixml.Import;
using CutilDotNet.Types;
using CutilDotNet.Util;
using Elite.Api.Gef;

namespace CadHost
{
    public static class ArCpiEntries
    {
        [Entry("006 ArCpi", "Import CPIXML")]
        static void ImportCpiXml(Form owner)
        {
            using (var dlg = new OpenFileDialog { Filter = "CPIXML (*.cpixml;*.xml)|*.cpixml;*.xml" })
            {
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                    return;
                try
                {
                    var (containers, objects, facets) = Import(dlg.FileName, false);
                    MessageBox.Show(owner, $"{containers} containers, {objects} objects, {facets} facets", "Import CPIXML");
                }
                catch (AggregateException e)
                {
                    // The program reports a failed import (log, error callback) and goes on.
                    ExceptionHandler.Handle(e);
                    Exception failure = e.Flatten().InnerException;
                    MessageBox.Show(owner, failure.Message + failure.InnerException?.GetBaseException().Message, "Import CPIXML");
                }
            }
        }

        /// <summary>
        /// What the import command does: reads the file, builds the container tree and takes its
        /// facets into the drawing. Answers the numbers of containers, objects (top level) and
        /// surface facets.
        /// </summary>
        public static unsafe (int Containers, int Objects, int Facets) Import(string file, bool fillHollows)
        {
            LoadPens();
            std.fk drawing = default;
            try
            {
                using (var root = new Cpi3dObjectRootContainer(XDocument.Load(file).Root, new CpiXmlImportSettings { FillHollows = fillHollows }))
                {
                    root.CreateFacets(&drawing, new Mat44());
                    var containers = All(root.RootContainer()).ToList();
                    return (containers.Count, containers.Sum(c => c.Get3dObjects().Count), drawing.surfCmds.size());
                }
            }
            finally
            {
                std.fk.duf(&drawing);
            }
        }

        static IEnumerable<Cpi3dObjectContainer> All(List<Cpi3dObjectContainer> containers) =>
            containers.SelectMany(c => new[] { c }.Concat(All(c.GetCompositeContainer())));

        /// <summary>The print parameters' pen table from the setting Pens ("RRGGBB;..." for pen 1, 2, ...).</summary>
        static unsafe void LoadPens()
        {
            Ge_PrintPar* printPar = *(Ge_PrintPar**)Ge_PrintPar.CcGetPrintPar().ToPointer();
            string[] pens = (HostSettings.Get("Pens") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < pens.Length; i++)
            {
                uint rgb = Convert.ToUInt32(pens[i], 16);
                printPar->SetPen(i + 1, (rgb >> 16) | (rgb & 0xFF00) | ((rgb & 0xFF) << 16));
            }
        }
    }
}
