/*
 * Builds the whole object tree of a document. It creates one AttrDicts shared by every container,
 * sizes a progress bar by the count of all object3D elements, and builds each top-level container
 * element in parallel. CreateFacets then walks the containers in order and finishes the progress
 * bar, while GetMinimalPoint picks the smallest point over all containers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using arDotNet.Cpixml.Import;
using CutilDotNet.Types;
namespace ArCpi
{
    class Cpi3dObjectRootContainer : Cpi3dObjbase
    {
        string mUnit;
        List<Cpi3dObjectContainer> mContainer;
        CpiProgressBar mProgressBar;
        int mNrOfObjects;
        ConcurrentQueue<Exception> mThreadExceptions;
        Mat44 mRotTrans;

        /// <summary>
        /// Builds the containers of the document in parallel; the progress meter counts its
        /// objects.
        /// </summary>
        public Cpi3dObjectRootContainer(XElement docroot, CpiXmlImportSettings settings) :
            base(settings, docroot, new AttrDicts(docroot))
        {
            LayerHierarchy = new List<Layer>();
            mContainer = new List<Cpi3dObjectContainer>();
            mThreadExceptions = new ConcurrentQueue<Exception>();
            // Counts object3D elements at any depth, including those in nested containers and
            // child objects.
            mNrOfObjects = docroot.Descendants("object3D").Count();
            mProgressBar = new CpiProgressBar(mNrOfObjects);
            // Only direct container children of the root are read here; nested containers are
            // built by Cpi3dObjectContainer itself.
            Parallel.ForEach(docroot.Elements("container"), ParallelLoopFunc);
            if (mThreadExceptions.Count > 0)
                throw new AggregateException(mThreadExceptions);
        }

        public override unsafe void CreateFacets(std.fk* pats, Mat44 rottrans)
        {
            foreach (var item in mContainer)
                item.CreateFacets(pats, rottrans);
            // The native progress bar is destroyed after all facets are created.
            mProgressBar.FinishProgress();
        }

        public List<Cpi3dObjectContainer> RootContainer()
        {
            return mContainer;
        }
        public void AddContainer(Cpi3dObjectContainer cont)
        {
            lock (mContainer)
            {
                mContainer.Add(cont);
            }
        }
        //Holt den kleinsten Punkt (x=y=z) im 3D-Objekt
        public override Coordinate GetMinimalPoint()
        {
            // Containers returning null are skipped and the smallest Length wins; the result is
            // null when no container has a point.
            Coordinate tmpCoor = null;
            if (mContainer != null && mContainer.Count > 0)
            {
                Coordinate coor = mContainer[0].GetMinimalPoint();
                if (coor != null)
                    tmpCoor = coor;
                foreach (var item in mContainer)
                {
                    Coordinate coors = item.GetMinimalPoint();
                    if (coors != null)
                    {
                        if (tmpCoor == null)
                            tmpCoor = coors;
                        else if (coors.Length < tmpCoor.Length)
                            tmpCoor = coors;
                    }
                }
            }
            return tmpCoor;
        }
        private void ParallelLoopFunc(XElement item)
        {
            try
            {

                CpiProgressBar bar = mProgressBar;
                // Errors are queued and rethrown together as an AggregateException by the
                // constructor.
                AddContainer(new Cpi3dObjectContainer(item, DocRoot, LayerHierarchy, bar, ImportSettings, Attrdict));
            }
            catch (Exception ex)
            {
                mThreadExceptions.Enqueue(ex);
            }
        }
    }
}
