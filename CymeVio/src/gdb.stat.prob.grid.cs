/*
 * Declares a plain record of nine public values (one unsigned integer, two signed integers, five
 * doubles and a flag), all filled through its constructor.
 */
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using MAF.UI.Forms.Grid;
using File = System.IO.File;
using Application = System.Windows.Forms.Application;

namespace CymeVio
{
    public class GroundMaterialStatisticProbTemp : object
    {
        public uint _unVal1;
        public int _nVal2;
        public int _nVal3;
        public double _dVal1;
        public double _dVal2;
        public double _dVal3;
        public double _dVal4;
        public double _dVal5;
        public bool _bChek1;

        /// <summary>
        /// Copies each argument, in order, into the field of the same position and type.
        /// </summary>
        public GroundMaterialStatisticProbTemp(uint n1, int n2, int n3, 
            double d1, double d2, double d3, double d4, double d5, bool b1)
        {
            _unVal1 = n1;
            _nVal2 = n2;
            _nVal3 = n3;
            _dVal1 = d1;
            _dVal2 = d2;
            _dVal3 = d3;
            _dVal4 = d4;
            _dVal5 = d5;
            _bChek1 = b1;
        }
    }
}
