/*
 * Converts foreign-data join settings between the Utility-namespace object and this public-field
 * form in both directions. Each converter copies the flag and the join expression directly and
 * rebuilds the key and value arrays element by element, so the two objects never share an array.
 */
namespace SuperMap.IS.JavaScript
{
    public class ForeignDataParam
    {
        public string[] foreignKeys;
        /// <summary>
        /// Held as an array separate from foreignKeys. Neither converter checks that the two arrays
        /// have the same length, and each one is copied on its own.
        /// </summary>
        public string[] foreignValues;
        public bool useForeignValue;
        public string foreignJoinExpression;

        public static ForeignDataParam ConvertFrom(SuperMap.IS.Utility.ForeignDataParam fdpR)
        {
            if (fdpR == null) return null;
            ForeignDataParam fdp = new ForeignDataParam();
            fdp.useForeignValue = fdpR.UseForeignValue;
            // A null key or value array stays null on the new object rather than becoming an empty
            // one, and an empty array is copied as a new array of length zero.
            if (fdpR.ForeignKeys != null)
            {
                fdp.foreignKeys = new string[fdpR.ForeignKeys.Length];
                for (int i = 0; i < fdpR.ForeignKeys.Length; i++)
                {
                    fdp.foreignKeys[i] = fdpR.ForeignKeys[i];
                }
            }
            if (fdpR.ForeignValues != null)
            {
                fdp.foreignValues = new string[fdpR.ForeignValues.Length];
                for (int i = 0; i < fdpR.ForeignValues.Length; i++)
                {
                    fdp.foreignValues[i] = fdpR.ForeignValues[i];
                }
            }
            fdp.foreignJoinExpression = fdpR.ForeignJoinExpression;
            return fdp;
        }

        public static SuperMap.IS.Utility.ForeignDataParam ConvertTo(ForeignDataParam fdpJ)
        {
            if (fdpJ == null) return null;
            SuperMap.IS.Utility.ForeignDataParam fdp = new SuperMap.IS.Utility.ForeignDataParam();
            fdp.UseForeignValue = fdpJ.useForeignValue;
            if (fdpJ.foreignKeys != null)
            {
                fdp.ForeignKeys = new string[fdpJ.foreignKeys.Length];
                for (int i = 0; i < fdpJ.foreignKeys.Length; i++)
                {
                    fdp.ForeignKeys[i] = fdpJ.foreignKeys[i];
                }
            }
            if (fdpJ.foreignValues != null)
            {
                fdp.ForeignValues = new string[fdpJ.foreignValues.Length];
                for (int i = 0; i < fdpJ.foreignValues.Length; i++)
                {
                    fdp.ForeignValues[i] = fdpJ.foreignValues[i];
                }
            }
            fdp.ForeignJoinExpression = fdpJ.foreignJoinExpression;
            return fdp;
        }
    }
}
