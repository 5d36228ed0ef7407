/*
 * Imports colors per object kind from "COLOR" lines, storing each one through CadIniBroker,
 * reloading the object kind's pen and counting new, changed and unchanged colors.
 */
using CutilDotNet.Translation;

namespace ArCalcCad
{
    public class DataImportColor : DataImportBase
    {
        public DataImportColor() : base(TrtMsg.Get(TrtMsg.Group.Compose, 121, "Farben"), "COLOR", false) { }

        /// <summary>
        /// Lines with read errors or an unknown object kind id are ignored without being counted.
        /// Otherwise a missing ini color counts as new, a different one as changed and an equal one
        /// as kept. LoadPen is called only after the ini value has been set.
        /// </summary>
        protected override void ReadLine(DataImport.Line line) {
            var cadObjectKindId = line.ReadInt();
            var newColor = line.ReadInt();
            if (!line.HasError) {
                CadObjectKindMod objectKind = CadObjectKindBroker.GetObjectKindById(cadObjectKindId);
                if (objectKind != null) {
                    if (CadIniBroker.GetIniColor(objectKind.Id, out int existingColor)) {
                        if (newColor != existingColor) {
                            CadIniBroker.SetIniColor(objectKind.Id, newColor);
                            objectKind.LoadPen();
                            ++CountChg;
                        }
                        else {
                            ++CountKeep;
                        }
                    }
                    else {
                        CadIniBroker.SetIniColor(objectKind.Id, newColor);
                        objectKind.LoadPen();
                        ++CountNew;
                    }
                }
            }
        }
    }
}
