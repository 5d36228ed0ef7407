/*
 * Reports, for twelve issue fields, two sets of boolean flags taken from the project data model: a
 * mandatory set and an enabled set. Each public method reads the model once with ReadValue, then
 * calls a per-field helper for each field in a fixed order, passing that model along. Each helper
 * writes one caller-supplied flag and returns any error message. The public method concatenates
 * those messages, so an empty result means every step succeeded.
 */
using Configuration;
using DataAccess;
using System;
using System.Windows.Forms;

using Application = System.Windows.Forms.Application;


namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each ref flag receives the mandatory state of the matching field, for example
        /// bAssignedTo for the owner field. The returned string is empty on success, otherwise the
        /// concatenated error text.
        /// </summary>
        public string GetMandatoryFields(ref bool bArea, ref bool bAssignedTo, ref bool bDeadLine, ref bool bDescription, ref bool bLabels, ref bool bMileStone, ref bool bPriority, ref bool bType, ref bool bCustomSelect1, ref bool bCustomSelect2, ref bool bCustomText1, ref bool bCustomText2)
        {
            string retVal = string.Empty;
            BcfProject config = null;

            try
            {
                // A failed read or a failed cast to BcfProject is caught here, so the caller
                // receives the exception message instead of an exception.
                config = (BcfProject)ReadValue(AppSettings.mDataModel);
            }
            catch (System.Exception ex)
            {
                retVal = ex.Message;
            }

            // Returning early leaves every ref flag exactly as the caller passed it; none is reset
            // to false on this path.
            if (!string.IsNullOrEmpty(retVal))
            {
                return retVal;
            }

            // Messages are joined with no separator. If the area and type lookups fail with "A"
            // and "B", the result is "AB", and every other flag still holds its value.
            retVal +=
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdArea, ref bArea) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdOwner, ref bAssignedTo) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdDeadline, ref bDeadLine) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdDescription, ref bDescription) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdLabels, ref bLabels) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdMilestone, ref bMileStone) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdPriority, ref bPriority) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdType, ref bType) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomSelect1, ref bCustomSelect1) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomSelect2, ref bCustomSelect2) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomText1, ref bCustomText1) +
                ReadFieldFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomText2, ref bCustomText2);

            return retVal;
        }
        /// <summary>
        /// Sets g to the IsLoaded result for the field selected by e, and returns "" or the
        /// exception message.
        /// </summary>
        private string ReadFieldFlag(ref BcfProject c, FieldDefinitions.FieldIds e, ref bool g)
        {
            string retVal = string.Empty;
            // Clearing g before the try means a field whose lookup throws reads as false rather
            // than keeping the caller's earlier value.
            g = false;

            try
            {
                // Both calls share one try, so a failure in either one is reported the same way.
                g = IsLoaded(SelectByFilter(c, e));
            }
            catch (System.Exception ex)
            {
                retVal = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Mirrors GetMandatoryFields, with the same field order, error joining and early return,
        /// but it fills the flags through ReadEnabledFlag.
        /// </summary>
        public string GetEnabledFields(ref bool bArea, ref bool bAssignedTo, ref bool bDeadLine, ref bool bDescription, ref bool bLabels, ref bool bMileStone, ref bool bPriority, ref bool bType, ref bool bCustomSelect1, ref bool bCustomSelect2, ref bool bCustomText1, ref bool bCustomText2)
        {
            string retVal = string.Empty;
            BcfProject config = null;

            try
            {
                config = (BcfProject)ReadValue(AppSettings.mDataModel);
            }
            catch (System.Exception ex)
            {
                retVal = ex.Message;
            }

            // As in GetMandatoryFields, a failed model read returns before any ref flag is
            // touched.
            if (!string.IsNullOrEmpty(retVal))
            {
                return retVal;
            }

            // Each field's flag is set independently, so one failing field does not stop the
            // remaining fields from being read.
            retVal +=
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdArea, ref bArea) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdOwner, ref bAssignedTo) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdDeadline, ref bDeadLine) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdDescription, ref bDescription) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdLabels, ref bLabels) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdMilestone, ref bMileStone) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdPriority, ref bPriority) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdType, ref bType) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomSelect1, ref bCustomSelect1) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomSelect2, ref bCustomSelect2) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomText1, ref bCustomText1) +
                ReadEnabledFlag(ref config, FieldDefinitions.FieldIds.fieldIdCustomText2, ref bCustomText2);

            return retVal;
        }
        /// <summary>
        /// Same contract as ReadFieldFlag, except that g comes from IsDirty instead of IsLoaded.
        /// </summary>
        private string ReadEnabledFlag(ref BcfProject c, FieldDefinitions.FieldIds e, ref bool g)
        {
            string retVal = string.Empty;
            // A failed lookup leaves g false, so callers cannot tell "disabled" apart from "error"
            // without checking the returned string.
            g = false;

            try
            {
                // SelectByFilter is called again for each field, once per helper call, so twelve
                // calls are made per public method.
                g = IsDirty(SelectByFilter(c, e));
            }
            catch (System.Exception ex)
            {
                retVal = ex.Message;
            }

            return retVal;
        }
    }
}
