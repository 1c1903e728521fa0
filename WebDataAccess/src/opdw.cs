/*
 * Account operations for Organization records, built on Database. Each method packs Organization
 * fields or plain strings into a fresh Parameters list and runs one stored procedure or statement.
 * The login and name checks go through doProcedure and read InputOutput values back from the
 * returned Hashtable, while registration and updates pass inputs only. showClass returns an open
 * reader that the caller must close. UserRole lists numeric role codes.
 */
using System;
using System.Collections;
using System.Web;


namespace WebDataAccess
{
    public class OrganizationOperations
    {
        public OrganizationOperations()
        {
        }
        public Hashtable userLogin(Organization cdw)
        {
            //单位用户登录验证
            Parameters cp = new Parameters();
            cp.Add("@username", cdw.d_name.ToString());
            cp.Add("@userpwd", cdw.d_pwd.ToString());
            cp.Add("@userid", "1111111", true);
            cp.Add("@userp", "1111111", true);
            Database dd = new Database();
            return dd.doProcedure("user_Login", cp);
        }
        public Hashtable userLogin(string username)
        {
            //单位用户登录验证
            Parameters cp = new Parameters();
            cp.Add("@username", username);
            cp.Add("@userid", "1111111", true);
            cp.Add("@userp", "1111111", true);
            Database dd = new Database();
            return dd.doProcedure("get_id_qx", cp);
        }
        /// <summary>
        /// Registers through zhuce via doProcedure. No entry is an output, so the returned
        /// Hashtable is empty and is discarded. Integer fields go in as decimal strings; d_wen,
        /// d_da and a_id must not be null because of ToString. d_id, d_q and add_date are not sent.
        /// </summary>
        public void AddOrganization(Organization cdw)
        {
            //单位用户注册
            Parameters cp = new Parameters();
            cp.Add("@d_name", cdw.d_name);
            cp.Add("@d_pwd", cdw.d_pwd);
            cp.Add("@d_qname", cdw.d_qname);
            cp.Add("@d_addr", cdw.d_addr);
            cp.Add("@d_ren", cdw.d_ren);
            cp.Add("@d_r_tel", cdw.d_r_tel);
            cp.Add("@d_tel", cdw.d_tel);
            cp.Add("@d_fax", cdw.d_fax);
            cp.Add("@d_other_lx", cdw.d_other_lx);
            cp.Add("@d_other_lx_c", cdw.d_other_lx_c);
            cp.Add("@d_youbian", cdw.d_youbian);
            cp.Add("@d_web", cdw.d_web);
            cp.Add("@d_email", cdw.d_email);
            cp.Add("@d_zy", cdw.d_zy);
            cp.Add("@d_p_f", cdw.d_p_f);
            cp.Add("@d_content", cdw.d_content);
            cp.Add("@first_id", cdw.first_id.ToString());
            cp.Add("@second_id", cdw.second_id.ToString());
            cp.Add("@third_id", cdw.third_id.ToString());
            cp.Add("@d_wen", cdw.d_wen.ToString());
            cp.Add("@d_da", cdw.d_da.ToString());
            cp.Add("@a_id", cdw.a_id.ToString());
            Database dd = new Database();
            dd.doProcedure("zhuce", cp);
            cp.Clear();
        }
        public void dw_update(Organization cdw)
        {
            //单位用户注册修改
            Parameters cp = new Parameters();
            cp.Add("@d_id", cdw.d_id.ToString().Trim());
            cp.Add("@d_qname", cdw.d_qname);
            cp.Add("@d_addr", cdw.d_addr);
            cp.Add("@d_ren", cdw.d_ren);
            cp.Add("@d_r_tel", cdw.d_r_tel);
            cp.Add("@d_tel", cdw.d_tel);
            cp.Add("@d_fax", cdw.d_fax);
            cp.Add("@d_other_lx", cdw.d_other_lx);
            cp.Add("@d_other_lx_c", cdw.d_other_lx_c);
            cp.Add("@d_youbian", cdw.d_youbian);
            cp.Add("@d_web", cdw.d_web);
            cp.Add("@d_email", cdw.d_email);
            cp.Add("@d_zy", cdw.d_zy);
            cp.Add("@d_p_f", cdw.d_p_f);
            cp.Add("@d_content", cdw.d_content);
            cp.Add("@first_id", cdw.first_id.ToString());
            cp.Add("@second_id", cdw.second_id.ToString());
            cp.Add("@third_id", cdw.third_id.ToString());
            cp.Add("@d_wen", cdw.d_wen.ToString());
            cp.Add("@d_da", cdw.d_da.ToString());
            cp.Add("@a_id", cdw.a_id.ToString());
            Database dd = new Database();
            dd.doNonProcedure("update_t", cp);
            cp.Clear();
        }
        public void dw_update1(Organization cdw)
        {
            //单位用户注册修改，只修改标志位为2
            Parameters cp = new Parameters();
            cp.Add("@d_id", cdw.d_id.ToString().Trim());
            cp.Add("@d_qname", cdw.d_qname);
            cp.Add("@d_addr", cdw.d_addr);
            cp.Add("@d_ren", cdw.d_ren);
            cp.Add("@d_r_tel", cdw.d_r_tel);
            cp.Add("@d_tel", cdw.d_tel);
            cp.Add("@d_fax", cdw.d_fax);
            cp.Add("@d_other_lx", cdw.d_other_lx);
            cp.Add("@d_other_lx_c", cdw.d_other_lx_c);
            cp.Add("@d_youbian", cdw.d_youbian);
            cp.Add("@d_web", cdw.d_web);
            cp.Add("@d_email", cdw.d_email);
            cp.Add("@d_zy", cdw.d_zy);
            cp.Add("@d_p_f", cdw.d_p_f);
            cp.Add("@d_content", cdw.d_content);
            cp.Add("@first_id", cdw.first_id.ToString());
            cp.Add("@second_id", cdw.second_id.ToString());
            cp.Add("@third_id", cdw.third_id.ToString());
            cp.Add("@a_id", cdw.a_id.ToString());
            Database dd = new Database();
            dd.doNonProcedure("update_t1", cp);
            cp.Clear();
        }
        /// <summary>
        /// Inserts a tdw_xx row with only name, password and d_q, using a parameterised INSERT; d_q
        /// is sent as its decimal string.
        /// </summary>
        public void dw_admin(Organization cdw)
        {
            //单位用户注册
            Parameters cp = new Parameters();
            cp.Add("@d_name", cdw.d_name);
            cp.Add("@d_pwd", cdw.d_pwd);
            cp.Add("@d_q", cdw.d_q.ToString());
            Database dd = new Database();
            dd.doNonQuery("insert into tdw_xx(d_name,d_pwd,d_q) values(@d_name,@d_pwd,@d_q)", cp);
            cp.Clear();
        }
        /// <summary>
        /// True only for the empty string; null and strings of spaces return false.
        /// </summary>
        public bool check_k(string s)
        {
            //验证是否为空
            if (s == "" || s == string.Empty)
                return true;
            else return false;
        }
        public bool check_ku(string s)
        {
            //验证注册名是否已经存在
            Parameters cp = new Parameters();
            cp.Add("@td", "示例用户", true);
            cp.Add("@tw", s);
            Database dd = new Database();
            Hashtable ht = dd.doProcedure("check_login", cp);
            if (ht["@td"].ToString() == "0") return false; else return true;
        }
        public System.Data.SqlClient.SqlDataReader showClass(string cl)
        {
            Parameters cp = new Parameters();
            cp.Add("@tn", cl);
            Database dd = new Database();
            return dd.doFProcedure("cxt", cp);
        }
        public System.Data.SqlClient.SqlDataReader showClass(string cl, string cw)
        {
            Parameters cp = new Parameters();
            cp.Add("@tn", cl);
            cp.Add("@tw", cw);
            Database dd = new Database();
            return dd.doFProcedure("cxt", cp);
        }
        /// <summary>
        /// Empty string gives 0 and anything else is parsed as an integer. Null also gives 0
        /// through Convert.ToInt32, while non-numeric text throws FormatException.
        /// </summary>
        public static int checkUserq(string id)
        {
            if (id == "" || id == string.Empty)
            { return 0; }
            else { return Convert.ToInt32(id); }
           
        }
    }
    /// <summary>
    /// Role codes stored as uint; no member has the value 5, so casting 5 gives an unnamed value.
    /// </summary>
    public enum UserRole:uint
    {
        gadmin=1,
        padmin=2,
        yadmin=3,
        guser=4,
        puser=6,
        huser=7
      
    }


}
