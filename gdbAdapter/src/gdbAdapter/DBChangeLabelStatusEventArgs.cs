/*
 * Carries a title string and a value string, set once in the constructor and read through getters
 * only.
 */
using System;

namespace gdbAdapter
{
    public delegate void DBChangeLabelStatusEventHandler(object sender, DBChangeLabelStatusEventArgs e);

    public class DBChangeLabelStatusEventArgs : EventArgs
    {
        private String instr_title;
        private String instr_value;
        public String title
        {
            get
            {
                return this.instr_title;
            }
        }

        public String value
        {
            get
            {
                return this.instr_value;
            }
        }

        public DBChangeLabelStatusEventArgs(String instr_title, String instr_value)
        {
            // The parameters share the field names, so this. is what makes these lines assign the
            // fields. Without it, each parameter would be assigned to itself.
            this.instr_title = instr_title;
            this.instr_value = instr_value;
        }
    }
}
