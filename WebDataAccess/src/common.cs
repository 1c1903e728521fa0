/*
 * Helper routines for web pages: selecting a DropDownList item by value, counting references
 * before deletes, deleting rows, making time strings, and turning a search phrase into SQL WHERE
 * fragments. Every search builder passes the phrase through EscapeQuotes and then SplitKeywords,
 * repeats a LIKE test per keyword, and strips the leading connector so the fragment can follow the
 * caller's own SQL. The Cp, Gq, Zp and Zx builders end with an unmatched ')', so the caller's SQL
 * must open that parenthesis before the fragment. checkK and delC create a new Database for each
 * call.
 */
using System;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;

namespace WebDataAccess
{
    public class common
    {
        public common()
        {
            
        }
        /// <summary>
        /// Selects the last item whose trimmed value equals trimmed va; with no match the current
        /// selection is left as it was. va must not be null.
        /// </summary>
        public void getDdlId(string va, System.Web.UI.WebControls.DropDownList ddl)
        {
            for (int i = 0; i < ddl.Items.Count; i++)
            { if (va.Trim() == ddl.Items[i].Value.Trim())ddl.SelectedIndex = i; }
        }
        public bool checkK(string delid, string tableC, string tableN)
        {

            //检查是否有引用 
            string s = "select count(*) from " + tableN + " where " + tableC + "=@delid";
            Parameters cp = new Parameters("@delid", delid);
            Database dd = new Database();
            // COUNT(*) always returns exactly one row, so the scalar is a number here; 0 means no
            // row refers to delid.
            int ss = Convert.ToInt32(dd.selectSZhi(s, cp));
            if (ss == 0) return true; else return false;

        }
        /// <summary>
        /// Fixed form of checkK: true when no tdw_xx row has third_id equal to delid.
        /// </summary>
        public bool checkK(string delid)
        {
            string s = "select count(*) from tdw_xx where third_id=@delid";
            Parameters cp = new Parameters("@delid", delid);
            Database dd = new Database();
            int ss = Convert.ToInt32(dd.selectSZhi(s, cp));
            if (ss == 0) return true; else return false;
        }
        /// <summary>
        /// Deletes every row of tableN whose tableC equals delid. Nothing is checked first; checkK
        /// is the matching reference test.
        /// </summary>
        public void delC(string delid, string tableC, string tableN)
        {
            //删除 
            string deld = "delete from " + tableN + " where " + tableC + "=@delid";
            Parameters cp = new Parameters();
            cp.Add("@delid", delid);
            Database dd = new Database();
            dd.doNonQuery(deld, cp);
            cp.Clear();
        }

        /// <summary>
        /// Doubles each single quote so a keyword can sit inside a '...' SQL literal: O'Neil
        /// becomes O''Neil. Null passes through, and SplitKeywords then treats it as an empty
        /// phrase.
        /// </summary>
        private string EscapeQuotes(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }

        /// <summary>
        /// Breaks key_s into words separated by runs of whitespace and drops empty pieces: "  red
        /// car" gives "red" and "car". A space is appended first so the whitespace branch flushes
        /// the last word. Every pass consumes the first character of sb and resets i to -1, so the
        /// loop ends only when sb is empty, not after a fixed count.
        /// </summary>
        public ArrayList SplitKeywords(string key_s)
        {
            key_s = key_s + " ";
            StringBuilder sb = new StringBuilder(key_s);
            ArrayList al = new ArrayList();
            string temp = string.Empty;
            int len = sb.Length;
            for(int i=0;i<len;i++)
            {
                // Three cases: whitespace with no word in progress is discarded, whitespace after
                // a word ends that word, and any other character extends the current word.
                if (char.IsWhiteSpace(sb.ToString(), 0) && temp == string.Empty)
                { 
                    sb.Remove(0, 1);
                    len = sb.Length;
                    i = -1;
                }
                else if (char.IsWhiteSpace(sb.ToString(), 0) && temp != string.Empty)
                { 
                    al.Add(temp);
                    temp = string.Empty;
                    sb.Remove(0, 1);
                    len = sb.Length;
                    i = -1;
                }
                else 
                { 
                    temp =temp+ sb.ToString().Substring(0, 1);
                    sb.Remove(0, 1);
                    len = sb.Length;
                    i = -1;
                }
            }
            return al;
        }
        /// <summary>
        /// Local time as a 14-digit string in year, month, day, hour, minute, second order; two
        /// calls within the same second return the same value.
        /// </summary>
        public string get_d()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        /// <summary>
        /// Current local time in ticks (100-nanosecond units) as a decimal string. It is
        /// finer-grained than get_d, but calls close together can still match.
        /// </summary>
        public string get_k()
        {
            return DateTime.Now.Ticks.ToString();
        }
        /// <summary>
        /// Builds nested filters: each keyword adds " and d_id in (select d_id from tdw_xx where ("
        /// plus one LIKE test per listed field, joined by or, and all closing parentheses come at
        /// the end. Keywords a and b give d_id in (select ... where (...'%a%'...) and d_id in
        /// (select ... where (...'%b%'...))), so a row must match every keyword. Remove(0, 5)
        /// strips the leading " and ", so the result starts with "d_id in (".
        /// </summary>
        public string BuildDivisionSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));
            // An empty or all-space phrase becomes one empty keyword, whose '%%' pattern matches
            // every non-null value, so the clause is still well formed.
            if (al.Count == 0) al.Add(string.Empty);
            string temps=string.Empty;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {                
                    sb.Append(" and d_id in (");
                    sb.Append("  select d_id from tdw_xx where  (d_qname  like '%" + al[i] + "%'");
                    sb.Append("  or  d_addr  like '%" + al[i] + "%'");
                    sb.Append("  or  d_ren  like '%" + al[i] + "%'");
                    sb.Append("  or  d_web  like '%" + al[i] + "%'");
                    sb.Append("  or  d_r_tel  like '%" + al[i] + "%'");
                    sb.Append("  or  d_tel  like '%" + al[i] + "%'");
                    sb.Append("  or  d_fax  like '%" + al[i] + "%'");
                    sb.Append("  or  d_other_lx_c  like '%" + al[i] + "%'");
                    sb.Append("  or  d_email  like '%" + al[i] + "%'");
                    sb.Append("  or  d_zy like  '%" + al[i] + "%'");
                    sb.Append("  or  d_p_f like  '%" + al[i] + "%'");
                    sb.Append("  or  d_content  like '%" + al[i] + "%')");
                    // One closing parenthesis per keyword is held back for the end, which nests
                    // each later subquery inside the previous one.
                    temps += ")";
            }
            return sb.Append(temps).Remove(0,5).ToString();
        }
        /// <summary>
        /// Joins the keyword tests with or across tc.cp_title, tc.cp_content and td.d_qname, so a
        /// row matches if any keyword appears in any of the three. Remove(0, 5) strips the first "
        /// or " (two spaces, or, space), and the appended ")" closes the caller's parenthesis.
        /// </summary>
        public string BuildCpSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));          
            if (al.Count == 0) al.Add(string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {     
                    sb.Append("  or  tc.cp_title  like '%" + al[i] + "%'");
                    sb.Append("  or  tc.cp_content  like '%" + al[i] + "%'");
                    sb.Append("  or  td.d_qname  like '%" + al[i] + "%'");
            }
            return sb.Append(")").Remove(0, 5).ToString();
        }
        /// <summary>
        /// Same pattern as BuildCpSearchClause over tg.gq_title, tg.gq_content and td.d_qname.
        /// </summary>
        public string BuildGqSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));           
            if (al.Count == 0) al.Add(string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {
                    sb.Append("  or  tg.gq_title  like '%" + al[i] + "%'");
                    sb.Append("  or  tg.gq_content  like '%" + al[i] + "%'");
                    sb.Append("  or  td.d_qname  like '%" + al[i] + "%'");     
            }
            return sb.Append(")").Remove(0, 5).ToString();
        }
        /// <summary>
        /// Same pattern over tz.zp_title, tz.zp_content and td.d_qname.
        /// </summary>
        public string BuildZpSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));            
            if (al.Count == 0) al.Add(string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {
                    sb.Append("  or  tz.zp_title  like '%" + al[i] + "%'");
                    sb.Append("  or  tz.zp_content  like '%" + al[i] + "%'");
                    sb.Append("  or  td.d_qname  like '%" + al[i] + "%'");
            }
            return sb.Append(")").Remove(0, 5).ToString();
        }
        /// <summary>
        /// Same pattern over tz.zx_title, tz.zx_content and td.d_qname.
        /// </summary>
        public string BuildZxSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));            
            if (al.Count == 0) al.Add(string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {  
                    sb.Append("  or  tz.zx_title  like '%" + al[i] + "%'");
                    sb.Append("  or  tz.zx_content  like '%" + al[i] + "%'");
                    sb.Append("  or  td.d_qname  like '%" + al[i] + "%'");
            }
            return sb.Append(")").Remove(0, 5).ToString();
        }
        /// <summary>
        /// Ors one gg_key LIKE test per keyword, then adds gg_flag=1 as a further alternative, so
        /// flagged rows match whatever the phrase, and ends with the ORDER BY. Remove(0, 5) drops
        /// the leading " or  " entirely. Example: "x" gives "gg_key like '%x%' or gg_flag=1  order
        /// by gg_flag asc,gg_order desc ". Unlike the other builders, no closing parenthesis is
        /// added.
        /// </summary>
        public string BuildGgSearchClause(string key_s)
        {
            ArrayList al = SplitKeywords(EscapeQuotes(key_s));
            if (al.Count == 0) al.Add(string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {
                sb.Append(" or  gg_key like '%" + al[i] + "%'");
            }
            sb.Append(" or gg_flag=1 ");
            sb.Append(" order by gg_flag asc,gg_order desc ");
            return sb.Remove(0, 5).ToString();
        }
        /// <summary>
        /// Accepts only a single digit from 1 to 5 with nothing around it: "3" is true, while "6",
        /// "12" and "" are false. A null argument throws.
        /// </summary>
        public bool IsNumber(string strNumber)
        {
            System.Text.RegularExpressions.Regex regex = new Regex("^[1-5]$");
            return regex.IsMatch(strNumber);
        }
    }
}
