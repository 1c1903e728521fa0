/*
 * Collects ParameterString entries in insertion order; the Database methods add them to SQL
 * commands by name. Add always creates a new entry, so adding the same name twice keeps both.
 * Clear empties the list for reuse.
 */
using System.Collections;

namespace WebDataAccess
{
    public class Parameters
    {
        private ArrayList _list;
        public ArrayList List
        {
            get { return _list; }
        }
        public Parameters()
        {
            _list = new ArrayList();
        }
        public Parameters(string p, string v)
        {
            _list = new ArrayList();
            Add(p, v);
        }
        public void Add(string pp, string vv)
        {
            ParameterString ps = new ParameterString();
            ps.Value = vv;
            ps.Parameter = pp;
            ps.IsOutput = false;
            _list.Add(ps);
        }
        /// <summary>
        /// hh sets IsOutput; only Database.doProcedure reads it, sending such entries as
        /// InputOutput and returning their values.
        /// </summary>
        public void Add(string pp, string vv, bool hh)
        {
            ParameterString ps = new ParameterString();
            ps.Value = vv;
            ps.Parameter = pp;
            ps.IsOutput = hh;
            _list.Add(ps);
        }
        public void Clear()
        {
            _list.Clear();
        }


    }
}
