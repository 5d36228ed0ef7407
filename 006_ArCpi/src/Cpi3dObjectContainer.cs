/*
 * Builds the object tree of one container element, turning each object3D child into a Cpi3dObject
 * and each nested container into a recursively built Cpi3dObjectContainer, with both kinds
 * processed in parallel. Top-level objects are created in a first pass and objects with a refID in
 * a second, so they can be attached to a parent already in the list. Errors from the worker
 * threads are collected and rethrown together after both passes. CreateFacets later walks the
 * objects and nested containers sequentially, ticking the shared progress bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Linq;
using System.Xml.Linq;
using arDotNet.Cpixml.Import;
using CutilDotNet.Types;
namespace ArCpi
{
    class Cpi3dObjectContainer : Cpi3dObjbase
    {
        List<Cpi3dObject> m3dObjects;
        List<Cpi3dObjectContainer> mCompositeContainer;
        CpiProgressBar mProgressBar;
        ConcurrentQueue<Exception> mThreadExceptions;

        public Cpi3dObjectContainer(XElement container, XElement docroot, List<Layer> layerHierarchy, CpiXmlImportSettings settings, AttrDicts attrdict) :
            this(container, docroot, layerHierarchy, null, settings, attrdict)
        {
            // The full constructor without a progress bar fills this object.
        }

        public Cpi3dObjectContainer(XElement container, XElement docroot, List<Layer> layerHierarchy, CpiProgressBar bar, CpiXmlImportSettings settings, AttrDicts attrdict) :
            base(settings, docroot, attrdict)
        {
            // Copied so that adding this container's layer does not change the caller's hierarchy
            // list.
            LayerHierarchy = new List<Layer>(layerHierarchy);
            m3dObjects = new List<Cpi3dObject>();
            mCompositeContainer = new List<Cpi3dObjectContainer>();
            if (container.Attribute("ID") != null)
                Id = int.Parse(container.Attribute("ID").Value);
            if (container.Attribute("name") != null)
            {
                Name = container.Attribute("name").Value;
                // The unique layer name comes from CpiXmlLayer, so two containers with the same
                // name get distinct layers.
                LayerHierarchy.Add(new Layer(Name, CpiXmlLayer.GetGroupName(Name)));
            }
            mProgressBar = bar;
            mThreadExceptions = new ConcurrentQueue<Exception>();
            ParallelOptions options = new ParallelOptions();
            // -1 places no limit on concurrency.
            options.MaxDegreeOfParallelism = -1;
            // Children (refID) after the rest, so that their parents are in the list.
            Parallel.ForEach(container.Elements().Where(e => e.Attribute("refID") == null), options, ParallelLoopFunc);
            // The second pass starts only after the first has finished, and it runs even if the
            // first recorded errors.
            Parallel.ForEach(container.Elements().Where(e => e.Attribute("refID") != null), options, ParallelLoopFunc);

            // Every collected error is rethrown at once; objects already added stay in the lists.
            if (mThreadExceptions.Count > 0)
                throw new AggregateException(mThreadExceptions);

        } // Cpi3DObjectContainter(...)

        #region Public Methods
        public List<Cpi3dObject> Get3dObjects()
        {
            // Returns the internal list, not a copy; its order depends on thread scheduling.
            return m3dObjects;
        }
        public List<Cpi3dObjectContainer> GetCompositeContainer()
        {
            return mCompositeContainer;
        }

        public override unsafe void CreateFacets(std.fk* pats, Mat44 rottrans)
        {
            if (m3dObjects != null)
            {
                foreach (var item in m3dObjects)
                {
                    item.CreateFacets(pats, rottrans);
                    // Progress ticks once per top-level object here; attached children do not tick
                    // in this loop.
                    if (mProgressBar != null)
                        mProgressBar.Progress();
                }
            }
            if (mCompositeContainer != null)
            {
                foreach (var item in mCompositeContainer)
                {
                    item.CreateFacets(pats, rottrans);
                }
            }
        }
        #endregion
        #region Void Methods
        public void Add3dObject(Cpi3dObject obj)
        {
            lock (m3dObjects)
            {
                m3dObjects.Add(obj);
            }
        }

        public void AddCompositeContainer(Cpi3dObjectContainer obj)
        {
            lock (mCompositeContainer)
            {
                mCompositeContainer.Add(obj);
            }
        }
        #endregion
        #region Lookup Methods
        public Cpi3dObject FindObjParent(int refid)
        {
            lock (m3dObjects)
            {
                // A linear search under the same lock as Add3dObject; for duplicate ids, the first
                // match in list order is returned.
                foreach (Cpi3dObject obj in m3dObjects)
                {
                    if (obj.Id == refid)
                        return obj;
                }
            }
            return null;
        }
        #endregion

        private void ParallelLoopFunc(XElement contelem)
        {
            try
            {
                string object3dname = "object3D";
                if (contelem.Name == object3dname)
                {
                    // add last layername
                    var layers = new List<Layer>(LayerHierarchy);
                    string layersname = "L";
                    if (LayerHierarchy.Count > 0)
                    {
                        int last = LayerHierarchy.Count - 1;
                        // Each object gets an extra layer named after the last layer's unique name
                        // plus L, so Roof_container0 becomes Roof_container0L; with an empty
                        // hierarchy no extra layer is added.
                        string mlayer = LayerHierarchy[last].NameUnique + layersname;
                        layers.Add(new Layer(mlayer, mlayer));
                    }

                    Cpi3dObject obj = new Cpi3dObject(contelem, layers, ImportSettings, Attrdict);
                    if (mProgressBar != null)
                        mProgressBar.Progress();
                    if (contelem.Attribute("refID") != null)
                    {
                        // A child whose parent is not a top-level object of this container is
                        // dropped without any error.
                        Cpi3dObject objParent = FindObjParent(int.Parse(contelem.Attribute("refID").Value));
                        if (objParent != null)
                            objParent.AddChild(obj);
                    }
                    else
                        Add3dObject(obj);
                }
                else
                {
                    string containername = "container";
                    if (contelem.Name == containername)
                    {
                        // Nested containers share this progress bar and build their own contents
                        // in parallel inside this worker.
                        CpiProgressBar bar = mProgressBar;
                        AddCompositeContainer(new Cpi3dObjectContainer(contelem, DocRoot, LayerHierarchy, bar, ImportSettings, Attrdict));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are queued rather than thrown, so one bad element does not stop the other
                // workers.
                mThreadExceptions.Enqueue(ex);
            }
        }
    }
}
