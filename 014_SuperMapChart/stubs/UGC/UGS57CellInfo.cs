// Stand-in for the native engine core's UGC.UGS57CellInfo (part 014): the cell information block, holding the values that are set on it.
namespace UGC
{
    internal unsafe struct UGS57CellInfo
    {
        internal EmIntendedUsage IntendedUsage;
        internal int AgencyCode;
        internal EmLexicalLevel ATTFLexicalLevel;
        internal EmLexicalLevel NATFLexicalLevel;
        internal int VerticalDatum;
        internal int SoundingDatum;
        internal long CompilationScale;
        internal long CoordinateFactor;

        internal enum EmIntendedUsage
        {
            Overview = 1,
            General = 2,
            Coastal = 3,
            Approach = 4,
            Harbour = 5,
            Berthing = 6
        }

        internal enum EmLexicalLevel
        {
            LL0 = 0,
            LL1 = 1,
            LL2 = 2
        }
    }
}
