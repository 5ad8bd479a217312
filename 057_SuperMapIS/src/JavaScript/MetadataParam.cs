/*
 * Converts the parameters that locate a metadata record between the Utility-namespace object and
 * this public-field form: a datasource, a dataset, a sheet index, and the mapping and template
 * file names. Every value is assigned directly, and null converts to null.
 */
namespace SuperMap.IS.JavaScript
{
    public class MetadataParam
    {
        public string datasource;
        public string dataset;
        /// <summary>
        /// Copied as a plain int in both directions, with no range check against the dataset's
        /// sheets.
        /// </summary>
        public int sheetIndex;
        public string mappingFile;
        public string templateFile;

        public static MetadataParam ConvertFrom(SuperMap.IS.Utility.MetadataParam mdpR)
        {
            if (mdpR == null) return null;
            MetadataParam mdp = new MetadataParam();
            mdp.datasource = mdpR.Datasource;
            mdp.dataset = mdpR.Dataset;
            mdp.sheetIndex = mdpR.SheetIndex;
            mdp.mappingFile = mdpR.MappingFile;
            mdp.templateFile = mdpR.TemplateFile;
            return mdp;
        }

        public static SuperMap.IS.Utility.MetadataParam ConvertTo(MetadataParam mdpJ)
        {
            if (mdpJ == null) return null;
            SuperMap.IS.Utility.MetadataParam mdp = new SuperMap.IS.Utility.MetadataParam();
            mdp.Datasource = mdpJ.datasource;
            mdp.Dataset = mdpJ.dataset;
            mdp.SheetIndex = mdpJ.sheetIndex;
            mdp.MappingFile = mdpJ.mappingFile;
            mdp.TemplateFile = mdpJ.templateFile;
            return mdp;
        }
    }
}
