/*
 * Abstract base for 3D objects read from an XML document: the import settings, document root and
 * attribute dictionaries are fixed by the constructor, while derived classes fill in layer
 * hierarchy, id, name and minimal point through the protected setters. Its virtual facet and
 * minimal-point methods do nothing here and return nothing useful.
 */
using arDotNet.Cpixml.Import;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using File = System.IO.File;
using CutilDotNet.Types;
namespace ArCpi
{
	internal abstract class Cpi3dObjbase: IDisposable
	{
		private List<Layer> layerHierarchy;
		private int id;
		private string name;
		private Coordinate minimalPoint;
		private readonly XElement docRoot;
		private readonly CpiXmlImportSettings importSettings;
		private readonly AttrDicts attrdicts;

		public Cpi3dObjbase(CpiXmlImportSettings imptSettings, XElement docroot
			, AttrDicts attrdict)
		{
			importSettings = imptSettings;
			docRoot = docroot;
			attrdicts = attrdict;
		}

		/// <summary>
		/// The base body ignores the raw pointer and the matrix; callers need unsafe code to pass
		/// the pointer.
		/// </summary>
		public virtual unsafe void CreateFacets(std.fk* pats, Mat44 rottrans)
		{
		}
		public virtual Coordinate GetMinimalPoint()
		{
			// Returns null rather than the MinimalPoint property, so a value comes only from
			// overrides.
			return null;
		}

		#region attributes

		public XElement DocRoot => docRoot;

		public List<Layer> LayerHierarchy
		{
			get => layerHierarchy;
			protected set => layerHierarchy = value;
		}

		public int Id
		{
			get => id;
			protected set => id = value;
		}

		public string Name
		{
			get => name;
			protected set => name = value;
		}

		public Coordinate MinimalPoint
		{
			get => minimalPoint;
			protected set => minimalPoint = value;
		}

		public CpiXmlImportSettings ImportSettings => importSettings;

		public AttrDicts Attrdict => attrdicts;

		#endregion

		#region IDisposable Support
		/// <summary>
		/// Empty here; derived classes override it to release what they hold when disposing is
		/// true.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]Boolean disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps the object reachable until both calls above have finished.
			GC.KeepAlive(this);
		}
		#endregion
	}
}
