using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IIntegerUpDown
    {
        int Maximum { get; set; }
        int Minimum { get; set; }
        int Value { get; set; }
        void Initialize(int minValue, int maxValue, int value);
    }
}
