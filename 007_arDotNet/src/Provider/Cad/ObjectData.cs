/*
 * Holds the value, formula, ground-object, attribute and attribute-tree collections of one CAD
 * object. The constructor selects each collection by object id and calls Delete on it at once.
 * Commit then writes everything inside a single transaction. Values flagged IsDeleted also have
 * their geometry rows removed before the collections are saved. Any exception cancels an active
 * transaction and is rethrown to the caller.
 */
namespace arDotNet.Provider.Cad
{
  /// <summary>
  /// class holds the data collections of a cad object
  /// </summary>
  public class ObjectData
  {
    public int ObjectId { get; private set; }
    public DataCollectionCadObjectValue Values { get; private set; }
    public DataCollectionCadObjectFormula Formulas { get; private set; }
    public DataCollectionCadObjectFormulaGroundObject GroundObjects { get; private set; }
    public DataCollectionCadObjectAttribute Attributes { get; private set; }
    public DataCollectionCadObjectAttrTree AttrTreeNodes { get; private set; }

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="objectId">object-id</param>
    public ObjectData(int objectId)
    {
      ObjectId = objectId;

      // Each collection must be selected before Delete so that Delete acts on this object's rows.
      // No transaction is passed here; the changes reach the database only through Commit.
      Values = DB.Get().NewDataCollectionCadObjectValue();
      Values.SelectByObjectId(ObjectId);
      Values.Delete();

      Formulas = DB.Get().NewDataCollectionCadObjectFormula();
      Formulas.SelectByObjectId(ObjectId);
      Formulas.Delete();

      GroundObjects = DB.Get().NewDataCollectionCadObjectFormulaGroundObject();
      GroundObjects.SelectByObjectId(ObjectId);
      GroundObjects.Delete();

      Attributes = DB.Get().NewDataCollectionCadObjectAttribute();
      Attributes.SelectByObjectId(ObjectId);
      Attributes.Delete();

      AttrTreeNodes = DB.Get().NewDataCollectionCadObjectAttrTree();
      AttrTreeNodes.SelectByObjectId(ObjectId);
      AttrTreeNodes.Delete();
    }

    /// <summary>
    /// save all data collections
    /// </summary>
    public void Commit()
    {
      DbInterfaceDotNet.Transaction trans = DB.Get().NewTransaction();

      try
      {
        trans.Start();

        System.Collections.Generic.List<int> deletedObjectValueIdList = new System.Collections.Generic.List<int>();
        // Collects ids of values whose IsDeleted flag is set, so their geometry rows can be
        // removed as well.
        foreach (DataObjectCadObjectValue objectValue in Values)
        {
          if (objectValue.IsDeleted)
          {
            deletedObjectValueIdList.Add(objectValue.ObjectValueId.Value);
          }
        }

        // Geometry deletion uses the same transaction as the saves, so it commits or rolls back
        // together with them.
        DataCollectionCadObjectGeometry geoms = DB.Get().NewDataCollectionCadObjectGeometry();
        geoms.SelectByObjectValueIdList(deletedObjectValueIdList);
        geoms.Delete(trans);

        Values.Save(trans);
        Formulas.Save(trans);
        GroundObjects.Save(trans);
        Attributes.Save(trans);
        AttrTreeNodes.Save(trans);

        trans.Commit();
      }
      catch (System.Exception)
      {
        // Cancel is called only while the transaction is active, since the failure may happen
        // before Start succeeds. The bare throw keeps the original exception and stack trace.
        if (trans.Active)
        {
          trans.Cancel();
        }

        throw;
      }
    }
  }
}
