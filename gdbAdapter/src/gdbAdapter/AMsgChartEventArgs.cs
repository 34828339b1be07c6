/*
 * Carries one chart message to AMsgChartEventHandler subscribers as values fixed at construction,
 * with getters only. Two constructors fill disjoint field sets, either title, sfac and type or
 * max, val and unit, and leave the rest at 0 or an empty string. msg_type is stored as given and
 * is not checked against which set was filled.
 */
using System;

namespace gdbAdapter
{
    public delegate void AMsgChartEventHandler(object sender, AMsgChartEventArgs e);

    public class AMsgChartEventArgs : EventArgs
    {
        private AMSG_CHART _amsg;
        private String _title;
        private float _sfac;
        private UInt32 _type;
        private double _max;
        private double _val;
        private String _unit;

        public AMSG_CHART msg_type
        {
            get
            {
                return this._amsg;
            }
        }

        public String title
        {
            get
            {
                return this._title;
            }
        }

        public float sfac
        {
            get
            {
                return this._sfac;
            }
        }

        public UInt32 type
        {
            get
            {
                return this._type;
            }
        }

        public double max
        {
            get
            {
                return this._max;
            }
        }

        public double val
        {
            get
            {
                return this._val;
            }
        }

        public String unit
        {
            get
            {
                return this._unit;
            }
        }

        /// <summary>
        /// Every field gets its zero or empty value, and msg_type is AMSG_CHART_TITLE, the 0
        /// member.
        /// </summary>
        public AMsgChartEventArgs()
        {
            this._amsg = AMSG_CHART.AMSG_CHART_TITLE;
            this._title = "";
            this._sfac = 0.0f;
            this._type = 0;
            this._max = 0.0f;
            this._val = 0.0f;
            this._unit = "";
        }

        /// <summary>
        /// max and val get 0, with the float literal widening to double, and unit gets an empty
        /// string. title is kept as passed, null included.
        /// </summary>
        public AMsgChartEventArgs(AMSG_CHART amsg, String title, float sfac, UInt32 type)
        {
            this._amsg = amsg;
            this._title = title;
            this._sfac = sfac;
            this._type = type;
            this._max = 0.0f;
            this._val = 0.0f;
            this._unit = "";
        }

        /// <summary>
        /// title becomes an empty string and sfac and type become 0. unit is kept as passed, null
        /// included.
        /// </summary>
        public AMsgChartEventArgs(AMSG_CHART amsg, double max, double val, String unit)
        {
            this._amsg = amsg;
            this._title = "";
            this._sfac = 0.0f;
            this._type = 0;
            this._max = max;
            this._val = val;
            this._unit = unit;
        }
    }
}
