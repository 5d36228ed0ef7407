using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Linq;
using CutilDotNet.Types;
namespace ArCpi
{
    /// <summary>
    /// Top of the container tree; its containers are added from parallel workers.
    /// </summary>
    class Cpi3dObjectRootContainer : Cpi3dObjbase
    {
        string mUnit;
        List<Cpi3dObjectContainer> mContainer;
        CpiProgressBar mProgressBar;
        int mNrOfObjects;
        ConcurrentQueue<Exception> mThreadExceptions;
        Mat44 mRotTrans;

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
                AddContainer(new Cpi3dObjectContainer(item, DocRoot, LayerHierarchy, bar, ImportSettings, Attrdict));
            }
            catch (Exception ex)
            {
                // Queued for rethrowing after the parallel loop instead of ending the worker
                // thread.
                mThreadExceptions.Enqueue(ex);
            }
        }
    }
}
