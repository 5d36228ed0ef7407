using System.Collections.Generic;
using System.IO;
using CutilDotNet.Util;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{

    /// <summary>
    /// Class that implements cad database service methods for previews
    /// </summary>
    public class AcDatabasePreview : AcDatabase
    {

        /// <summary>
        /// Checks whether an object has a preview picture inside the database.
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="objectKindId"></param>
        /// <returns></returns>
        public bool ObjectHasPicture(int objectId, int objectKindId)
        {
            // Returns true only when the object has a preview row and its first preview type,
            // matched by object kind, points at a picture id above zero. Zero means no picture.
            bool result = false;

            //load preview type
            var objectPreview = DB.Get().NewDataCollectionCadObjectPreview();
            objectPreview.SelectByObjectId(objectId);
            // Only the first preview row of the object is considered. Any further rows are ignored
            // here and in the other picture methods.
            if (objectPreview.Count > 0)
            {
                var previewType = DB.Get().NewDataCollectionCadPreviewType();
                previewType.Select(objectPreview[0].PreviewTypeId.Value, objectKindId);
                if (previewType.Count > 0 && previewType[0].PictureId.Value > 0)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Saves a picture for a cad object.
        /// </summary>
        /// <param name="objectId">Identifier of object</param>
        /// <param name="objectKindId">identifier of object kind</param>
        /// <param name="path">file path of file containing the picture</param>
        /// <returns></returns>
        public int SavePicture(int objectId, int objectKindId, string path)
        {
            // This overload always returns 0, even when a picture was written. Callers cannot read
            // the new picture id from it.
            int result = 0;

            if (path.Length > 0 && File.Exists(path))
            {
                var objectPreview = DB.Get().NewDataCollectionCadObjectPreview();
                objectPreview.SelectByObjectId(objectId);
                if (objectPreview.Count > 0)
                {
                    var pictureId = 0;
                    var previewTypeId = objectPreview[0].PreviewTypeId.Value;
                    // Reads the picture id currently stored on the preview type, or 0 when none
                    // exists, so that WritePicture can replace that picture instead of adding a
                    // second one.
                    GetPictureId(previewTypeId, objectKindId, ref pictureId);
                    // The existing picture is deleted and written again under the same id. A new
                    // id is drawn only when no picture existed before.
                    pictureId = WritePicture(pictureId, path);
                    // This must run after WritePicture. Deleting the old picture resets PictureId
                    // to 0 on every preview type that used it, and this step sets it back.
                    UpdatePreviewType(previewTypeId, objectKindId, pictureId);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates a preview type for picture
        /// </summary>
        /// <param name="previewTypeId"></param>
        /// <param name="objectKindId"></param>
        /// <param name="pictureId"></param>
        private void UpdatePreviewType(int previewTypeId, int objectKindId, int pictureId)
        {
            // A preview type id of zero or below is skipped silently, so no preview type is
            // changed.
            if (previewTypeId > 0)
            {
                var previewType = DB.Get().NewDataCollectionCadPreviewType();
                previewType.Select(previewTypeId, objectKindId);
                if (previewType.Count > 0)
                { 
                    Transaction transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();

                        // All objects sharing this preview type and object kind now show the same
                        // picture, because the id is stored on the type and not on the object.
                        previewType[0].PictureId.Value = pictureId;
                        previewType[0].Save(transaction);

                        transaction.Commit();
                    }
                    catch(System.Exception)
                    {
                        if (transaction.Active)
                            transaction.Cancel();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Resets all preview type entries containing the picture id
        /// </summary>
        /// <param name="pictureId"></param>
        private void ResetPreviewTypes(int pictureId)
        {
            // A picture id of zero or below is the "no picture" marker. Nothing refers to it, so
            // there is nothing to reset.
            if (pictureId > 0)
            {
                var previewType = DB.Get().NewDataCollectionCadPreviewType();
                previewType.SelectByPictureId(pictureId);
                if (previewType.Count > 0)
                {
                    Transaction transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        // Every preview type using the picture is cleared in one transaction, so
                        // either all of them are reset or none are.
                        for (int i = 0; i < previewType.Count; i++)
                        {
                            previewType[i].PictureId.Value = 0;
                            previewType[i].Save(transaction);
                        }
                        transaction.Commit();
                    }
                    catch (System.Exception)
                    {
                        if (transaction.Active)
                            transaction.Cancel();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Saves a picture.
        /// </summary>
        /// <param name="objectKindId">identifier of object kind</param>
        /// <param name="previewType">preview type</param>
        /// <param name="path">file path of file containing the picture</param>
        /// <returns></returns>
        public int SavePicture(int objectKindId, string previewType, string path)
        {
            int result = 0;

            if (path.Length > 0 && File.Exists(path))
            {
                // Unlike the object based overload, this one looks the preview type up by its name
                // within the object kind. It returns the id of the picture written, or 0 when
                // nothing was written.
                GetPreviewTypeId(objectKindId, previewType, out var previewTypeId, out var pictureId);
                if (previewTypeId > 0)
                {
                    result = WritePicture(pictureId, path);
                    UpdatePreviewType(previewTypeId, objectKindId, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Method that writes a picture in meta base.
        /// </summary>
        /// <param name="pictureId"></param>
        /// <param name="path"></param>
        private int WritePicture(int pictureId, string path)
        {
            int result = 0;
            if (path.Length > 0 && File.Exists(path))
            {
                //if there is already a picture, delete it
                if (pictureId > 0)
                {
                    // Deleting first also sets PictureId to 0 on all preview types that used this
                    // picture. The caller has to write the id back afterwards.
                    DeletePicture(pictureId);
                }
                DataObjectCadPicture picture = new DataObjectCadPicture(DB.Get().NewDataCollectionCadPicture());
                // A caller's id above zero is reused after the delete. This keeps existing
                // references stable, while a new id is only generated for the first picture.
                if (pictureId == 0)
                {
                    picture.PictureId.NewId();
                    pictureId = picture.PictureId.Value;
                }
                else
                {
                    picture.PictureId.Value = pictureId;
                }

                //insert new picture
                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();
                    // The delete above runs in its own committed transaction. If reading the file
                    // or saving the picture fails, the old picture is already gone and the preview
                    // types stay at 0.
                    using (FileStream stream = new FileStream(path, FileMode.Open))
                    {
                        byte[] bytes = new byte[stream.Length];
                        // Casting to int limits a picture file to about 2 GB. The stored size is
                        // the number of bytes actually read, which can be smaller than the buffer.
                        int bytesRead = stream.Read(bytes, 0, (int)stream.Length);
                        stream.Close();

                        picture.Picture.Value = bytes;
                        picture.PictureSize.Value = bytesRead;
                        picture.Save(transaction);

                        transaction.Commit();
                        // The id is only returned once the commit has succeeded. On failure the
                        // exception propagates and the caller's later preview type update never
                        // runs.
                        result = pictureId;
                    }
                }
                catch (System.Exception)
                {
                    if (transaction.Active)
                        transaction.Cancel();
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Loads a picture into file.
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="objectKindId"></param>
        /// <param name="file">file path where to save picture</param>
        /// <returns>size of picture</returns>
        public long LoadPicture(int objectId, int objectKindId, string file)
        {
            // Returns the stored picture size in bytes, or 0 when the file name is empty or no
            // preview, preview type or picture exists.
            long result = 0;
            if (file.Length > 0)
            {
                var objectPreview = DB.Get().NewDataCollectionCadObjectPreview();
                objectPreview.SelectByObjectId(objectId);
                if (objectPreview.Count > 0)
                {
                    var previewType = DB.Get().NewDataCollectionCadPreviewType();
                    previewType.Select(objectPreview[0].PreviewTypeId.Value, objectKindId);
                    if (previewType.Count > 0)
                    {
                        var picture = DB.Get().NewDataCollectionCadPicture();
                        picture.SelectByPictureId(previewType[0].PictureId.Value);
                        if (picture.Count > 0)
                        {
                            DataObjectCadPicture cadPicture = picture[0];
                            try
                            {
                                // OpenOrCreate keeps an existing file. SetLength then cuts or
                                // extends it to the picture size, so no bytes from a longer old
                                // file remain at the end.
                                using (FileStream stream = new FileStream(file, FileMode.OpenOrCreate))
                                {
                                    result = cadPicture.PictureSize.Value;
                                    stream.SetLength(result);
                                    cadPicture.Picture.WriteTo(stream);
                                    stream.Close();
                                }
                            }
                            catch (System.Exception)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            return result;
        }
        private void DeletePicture(int pictureId)
        {
            var picture = DB.Get().NewDataCollectionCadPicture();
            picture.SelectByPictureId(pictureId);
            if (picture.Count > 0)
            {
                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();
                    picture.Delete(transaction);
                    transaction.Commit();
                }
                catch (System.Exception)
                {
                    if (transaction.Active)
                        transaction.Cancel();
                    throw;
                }

                //Reset PictureId in all PreviewType entries
                ResetPreviewTypes(pictureId);
            }
        }

        /// <summary>
        /// Evaluates objects for picture generation
        /// </summary>
        /// <param name="storeyId">identifier of storey</param>
        /// <param name="cadIdList">list of cad identifier</param>
        /// <param name="objectIdList">list of object identifier</param>
        /// <returns>number of objects to generate preview pictures for</returns>
        public int GetObjectsForPictureGeneration(int storeyId, ref List<string> cadIdList, ref List<int> objectIdList)
        {
            var objects = DB.Get().NewDataCollectionCadObject();
            objects.SelectObjectsForPictureGeneration(storeyId);
            for (int i = 0; i < objects.Count; i++)
            {
                // Both lists grow with the same index, so entry i of one list belongs to entry i
                // of the other. Callers must pass initialised lists, and results are appended to
                // what is already in them.
                cadIdList.Add(objects[i].CadId.Value);
                objectIdList.Add(objects[i].ObjectId.Value);
            }

            return objects.Count;
        }

        /// <summary>
        /// Evaluates objects for picture generation
        /// </summary>
        /// <param name="storeyId">identifier of storey</param>
        /// <param name="objectKindId">Identifier of cad object kind</param>
        /// <param name="cadIdList">list of cad identifier</param>
        /// <param name="objectIdList">list of object identifier</param>
        /// <returns>number of objects to generate preview pictures for</returns>
        public int GetObjectsForPictureGeneration(int storeyId, int objectKindId, ref List<string> cadIdList, ref List<int> objectIdList)
        {
            var objects = DB.Get().NewDataCollectionCadObject();
            objects.SelectObjectsForPictureGeneration(storeyId, objectKindId);
            for (int i = 0; i < objects.Count; i++)
            {
                cadIdList.Add(objects[i].CadId.Value);
                objectIdList.Add(objects[i].ObjectId.Value);
            }

            return objects.Count;
        }

        /// <summary>
        /// Gets the picture id for the preview type and object kind.
        /// </summary>
        /// <param name="previewTypeId">Identifier of preview type</param>
        /// <param name="objectKindId">identifier of object kind</param>
        /// <param name="pictureId">parameter receiving the picture id.</param>
        private void GetPictureId(int previewTypeId, int objectKindId, ref int pictureId)
        {
            // The id starts at 0 so that a missing preview type reads as "no picture".
            pictureId = 0;

            var previewType = DB.Get().NewDataCollectionCadPreviewType();
            previewType.Select(previewTypeId, objectKindId);
            if (previewType.Count > 0)
            {
                pictureId = previewType[0].PictureId.Value;
            }
        }
    }
}
