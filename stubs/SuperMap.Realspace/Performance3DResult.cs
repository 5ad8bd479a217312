// Stand-in for the engine's result of Performance3D.Check: the scene's whole evaluation and one line per item checked.
using System;

namespace SuperMap.Realspace
{
    public class Performance3DResult
    {
        public Performance3DResult(string wholeEvaluate, string[] eachEvaluate)
        {
            WholeEvaluate = wholeEvaluate;
            EachEvaluate = eachEvaluate;
        }

        public string WholeEvaluate { get; private set; }

        public string[] EachEvaluate { get; private set; }
    }
}
