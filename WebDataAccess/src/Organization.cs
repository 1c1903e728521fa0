namespace WebDataAccess
{
    /// <summary>
    /// Plain data holder with public fields and no checks. The empty constructor leaves every
    /// string null and every int 0, so unset fields read as those values.
    /// </summary>
    public class Organization //实体类：用户实体
    {
        public int d_id;
        public string d_name;			//单位登录名称
        public string d_pwd;			//单位登录密码
        public string d_qname;			//单位全名
        public string d_addr;			//单位地址
        public string d_ren;			//联系人
        public string d_r_tel;			//联系人电话
        public string d_tel;			//办公电话
        public string d_fax;			//传真
        public string d_other_lx;		//其它联系方式名称
        public string d_other_lx_c;     //其它联系方式内容
        public string d_youbian;		//邮编
        public string d_web;			//网址
        public string d_email;			//邮箱
        public string d_zy;				//单位状态
        public string d_p_f;			//资质
        public string d_content;		//其它备注
        public int first_id;			//行业
        public int second_id;			//地区
        public int third_id;			//图例
        /// <summary>
        /// Kept as text, so no date format is enforced here.
        /// </summary>
        public string add_date;			//注册日期
        public int d_q;
        public string d_wen;
        public string d_da;
        public string a_id;
        public Organization()
        {
        }
    }
}
