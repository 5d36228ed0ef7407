/*
 * Loads preview images for the CAD objects of one object kind that have none yet, and clears them
 * again. ReadImages finds each object's preview type, asks the native library to generate pictures
 * for preview types that lack them, loads the stored pictures and puts a bitmap copy on every
 * matching object. Objects that share a preview type get the same Image instance. ClearImages
 * resets every image, so the next ReadImages loads images for all objects again.
 */
using System;
using System.Collections;
using System.IO;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet;
using System.Collections.Generic;
using System.Drawing;

namespace ArCalcCad;

public static class CadObjectBroker {
    public static void ReadImages(Dictionary<int, CadObjectMod> cadObjects, int objectKindId) {
        List<int> objectIds = new List<int>();
        Hashtable htObjectKindMapping = new Hashtable();
        foreach (CadObjectMod cadObjectMod in cadObjects.Values) {
            // Only objects of the requested kind without an image are considered, both here and in
            // the final assignment loop. The CadId kept per object is later read back as a string
            // kind.
            if (cadObjectMod.ObjectKindId == objectKindId && cadObjectMod.Image == null) {
                objectIds.Add(cadObjectMod.Id);
                htObjectKindMapping.Add(cadObjectMod.Id, cadObjectMod.CadId);
            }
        }

        // Nothing to load when every object of the kind already has an image, or none exists.
        if (objectIds.Count <= 0)
            return;

        DataCollectionCadObjectPreview dataCadObjectPreviews =
            DB.Get().NewDataCollectionCadObjectPreview();
        dataCadObjectPreviews.SelectByObjectIds(objectIds);
        if (dataCadObjectPreviews.Count > 0) {
            List<int> dataCadPreviewTypeIds = new List<int>();

            Hashtable htObjectPreviewTypeId = new Hashtable();
            Hashtable htPreviewTypeKind = new Hashtable();
            for (int i = 0; i < dataCadObjectPreviews.Count; i++) {
                // The id list may hold the same preview type more than once when several objects
                // share it.
                dataCadPreviewTypeIds.Add(dataCadObjectPreviews[i].PreviewTypeId.Value);
                // Hashtable.Add throws on a duplicate key, so each object id must appear in at
                // most one preview row.
                htObjectPreviewTypeId.Add(dataCadObjectPreviews[i].ObjectId.Value,
                    dataCadObjectPreviews[i].PreviewTypeId.Value);
                // A preview type's kind string comes from the first object found with that preview
                // type.
                if (!htPreviewTypeKind.ContainsKey(dataCadObjectPreviews[i].PreviewTypeId.Value)) {
                    string sKind = (string)htObjectKindMapping[dataCadObjectPreviews[i].ObjectId.Value];
                    htPreviewTypeKind.Add(dataCadObjectPreviews[i].PreviewTypeId.Value, sKind);
                }
            }

            DataCollectionCadPreviewType dataCadPreviewTypes =
                DB.Get().NewDataCollectionCadPreviewType();
            dataCadPreviewTypes.SelectPreviewTypesWithoutPictures(dataCadPreviewTypeIds);
            if (dataCadPreviewTypes.Count > 0) {
                List<string> sKinds = new List<string>();
                for (int i = 0; i < dataCadPreviewTypes.Count; i++) {
                    // Kinds are gathered only for preview types that the query reports as having
                    // no picture.
                    string sKind = (string)htPreviewTypeKind[dataCadPreviewTypes[i].PreviewTypeId.Value];
                    sKinds.Add(sKind);
                }

                // This call comes before the second query for preview types with pictures, so that
                // query runs after generation.
                Util.GetCallArCalc2Dll.GeneratePictures(sKinds, 300, 300);
            }

            List<int> dataCadPictureIds = new List<int>();
            // The same collection is cleared and reused, so from here on it holds only preview
            // types that have a picture.
            dataCadPreviewTypes.Clear();
            dataCadPreviewTypes.SelectPreviewTypesWithPictures(dataCadPreviewTypeIds);
            for (int i = 0; i < dataCadPreviewTypes.Count; i++) {
                dataCadPictureIds.Add(dataCadPreviewTypes[i].PictureId.Value);
            }

            Hashtable htPreviewTypePictures = new Hashtable();
            DataCollectionCadPicture dataCadPictures =
                DB.Get().NewDataCollectionCadPicture();
            dataCadPictures.SelectByPictureIds(dataCadPictureIds);
            int k1 = 0;
            int k2 = 0;
            for (int i = 0; i < dataCadPictures.Count; i++) {
                for (int j = 0; j < dataCadPreviewTypes.Count; j++) {
                    // The scan starts at an offset built from i and the j of the last match and
                    // wraps modulo the count, so every preview type is still checked once per
                    // picture. With 4 preview types, i=1 and k2=2, k visits 3, 0, 1, 2. With no
                    // preview types the inner loop never runs, so the modulo never divides by
                    // zero.
                    int k = (i + j + k2) % dataCadPreviewTypes.Count;
                    if (dataCadPreviewTypes[k].PictureId.Value ==
                        dataCadPictures[i].PictureId.Value) {
                        using (MemoryStream picture = new MemoryStream(dataCadPictures[i].Picture.Value)) {
                            Image img;
                            using (Image source = Image.FromStream(picture)) {
                                img = new Bitmap(source);
                            }
                            // The image is copied from the stream while it is still open inside
                            // the using block, so it does not depend on the stream afterwards.
                            htPreviewTypePictures.Add(dataCadPreviewTypes[k].PreviewTypeId.Value, img);
                        }

                        // Only the first preview type whose picture id matches receives this
                        // picture before the scan moves to the next picture.
                        k2 = j;
                        break;
                    }
                }
            }


            // Objects with no preview row, or whose preview type got no picture, keep a null
            // Image.
            foreach (CadObjectMod cadObjectMod in cadObjects.Values) {
                if (cadObjectMod.ObjectKindId == objectKindId && cadObjectMod.Image == null &&
                    htObjectPreviewTypeId.ContainsKey(cadObjectMod.Id)) {
                    int previewTypeId = (int)htObjectPreviewTypeId[cadObjectMod.Id];
                    if (htPreviewTypePictures.ContainsKey(previewTypeId)) {
                        cadObjectMod.Image = htPreviewTypePictures[previewTypeId] as Image;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Sets every object's image to null regardless of kind.
    /// </summary>
    public static void ClearImages(Dictionary<int, CadObjectMod> cadObjects) {
        foreach (CadObjectMod cadObjectMod in cadObjects.Values) {
            cadObjectMod.Image = null;
        }
    }
}
