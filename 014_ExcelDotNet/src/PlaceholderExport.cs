/*
 * Defines the pre-export and post-export hooks that each placeholder exporter implements. It also
 * holds a list that builds the six exporters for a template and runs them in turn. Both list
 * methods call each exporter in insertion order and stop at the first one that returns false.
 */
using System.Collections.Generic;

namespace ExcelDotNet
{
    abstract public class PlaceholderExport
    {
        public Template Template { get; private set; }

        public PlaceholderExport(Template template)
        {
            Template = template;
        }

        abstract public bool PreprocessExport(RowDataTreeList rowDataTreeList);

        abstract public bool PostprocessExport(RowDataTreeList rowDataTreeList);
    }

    public class PlaceholderExportList : List<PlaceholderExport>
    {
        public PlaceholderExportList(Template template)
        {
            // A null template leaves the list empty, and both methods then return true for any
            // non-null tree list.
            if (template != null)
            {
                // Both phases run in this insertion order: summand, concat, count, calc, image,
                // chart.
                Add(new PlaceholderSummandExport(template));
                Add(new PlaceholderConcatExport(template));
                Add(new PlaceholderCountExport(template));
                Add(new PlaceholderCalcExport(template));
                Add(new PlaceholderImageExport(template));
                Add(new PlaceholderChartExport(template));
            }
        }

        public bool PreprocessExport(RowDataTreeList rowDataTreeList)
        {
            bool ret = false;

            if ((ret = rowDataTreeList != null))
            {
                foreach (PlaceholderExport placeholderExport in this)
                {
                    // ret keeps the last exporter's result, so it is false exactly when the loop
                    // stopped early.
                    if (!(ret = placeholderExport.PreprocessExport(rowDataTreeList)))
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        public bool PostprocessExport(RowDataTreeList rowDataTreeList)
        {
            bool ret = false;

            if ((ret = rowDataTreeList != null))
            {
                foreach (PlaceholderExport placeholderExport in this)
                {
                    if (!(ret = placeholderExport.PostprocessExport(rowDataTreeList)))
                    {
                        break;
                    }
                }
            }

            return ret;
        }
    }
}
