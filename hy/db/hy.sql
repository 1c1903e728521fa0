-- hy database: the tables, procedures and the few rows the site needs (column order matters: pages read select * by position)
create table tdw_xx (
	d_id int identity(1,1) primary key,
	d_name nvarchar(50),
	d_pwd nvarchar(40),
	d_qname nvarchar(100),
	d_addr nvarchar(200),
	d_ren nvarchar(50),
	d_r_tel nvarchar(50),
	d_tel nvarchar(50),
	d_fax nvarchar(50),
	d_other_lx nvarchar(50),
	d_other_lx_c nvarchar(100),
	d_youbian nvarchar(20),
	d_web nvarchar(100),
	d_email nvarchar(100),
	d_zy nvarchar(200),
	d_p_f nvarchar(200),
	d_content ntext,
	first_id int default 0,
	second_id int default 0,
	third_id int default 0,
	add_date datetime default (getdate()),
	d_q int,
	d_wen nvarchar(100),
	d_da nvarchar(100),
	d_order smallint default 0,
	jj_date datetime default (getdate()),
	a_id int default 0
);
create table tcp (
	cp_id int identity(1,1) primary key,
	d_id int,
	cp_title nvarchar(200),
	cp_content ntext,
	cp_date datetime default (getdate()),
	cp_photo nvarchar(100),
	flag smallint default 0
);
create table tgq (
	gq_id int identity(1,1) primary key,
	d_id int,
	gq_title nvarchar(200),
	gq_content ntext,
	gq_date datetime default (getdate()),
	flag smallint default 0
);
create table tzp (
	zp_id int identity(1,1) primary key,
	d_id int,
	zp_title nvarchar(200),
	zp_content ntext,
	zp_date datetime default (getdate()),
	flag smallint default 0
);
create table tzx (
	zx_id int identity(1,1) primary key,
	d_id int,
	zx_title nvarchar(200),
	zx_content ntext,
	zx_date datetime default (getdate()),
	flag smallint default 0
);
create table tgg (
	gg_id int identity(1,1) primary key,
	d_id int,
	gg_image nvarchar(100),
	gg_content ntext,
	gg_date datetime,
	gg_order smallint,
	gg_flag smallint,
	gg_key nvarchar(200)
);
create table tbook (
	id nvarchar(20) primary key,
	name nvarchar(50),
	gongsi nvarchar(100),
	address nvarchar(200),
	Email nvarchar(100),
	phone nvarchar(50),
	fax nvarchar(50),
	bdate datetime,
	memo ntext
);
create table taddress (
	a_id int identity(1,1) primary key,
	a_name nvarchar(50)
);
create table tbumen (
	b_id int identity(1,1) primary key,
	d_id int,
	b_name nvarchar(50),
	b_tel nvarchar(50)
);
create table tmainsearch (
	m_id int,
	m_name nvarchar(50)
);
create table tmainzxsearch (
	m_id int,
	m_name nvarchar(50)
);
create table tfirst_class (
	first_id int,
	first_name nvarchar(50)
);
create table tsecond_class (
	second_id int,
	first_id int,
	second_name nvarchar(50)
);
create table tthird_class (
	third_id int,
	second_id int,
	third_name nvarchar(50)
);
go
insert into tdw_xx(d_name,d_pwd,d_q) values(N'admin',N'D033E22AE348AEB5660FC2140AEC35850C4DA997',1);
insert into tmainsearch(m_id,m_name) values(1,N'机械');
insert into tmainsearch(m_id,m_name) values(2,N'电子');
insert into tmainsearch(m_id,m_name) values(3,N'化工');
insert into tmainsearch(m_id,m_name) values(4,N'建材');
insert into tmainsearch(m_id,m_name) values(5,N'纺织');
insert into tmainsearch(m_id,m_name) values(6,N'食品');
insert into tmainzxsearch(m_id,m_name) values(1,N'行业动态');
insert into tmainzxsearch(m_id,m_name) values(2,N'展会');
insert into tmainzxsearch(m_id,m_name) values(3,N'政策');
insert into tmainzxsearch(m_id,m_name) values(4,N'市场');
insert into tmainzxsearch(m_id,m_name) values(5,N'技术');
insert into tmainzxsearch(m_id,m_name) values(6,N'招标');
insert into tfirst_class(first_id,first_name) values(1,N'机械');
insert into tsecond_class(second_id,first_id,second_name) values(1,1,N'机床');
insert into tthird_class(third_id,second_id,third_name) values(1,1,N'数控机床');
go
create procedure user_Login @username nvarchar(50), @userpwd nvarchar(50), @userid int output, @userp int output as
set @userid = 0;
set @userp = 0;
select @userid = d_id, @userp = d_q from tdw_xx where d_name = @username and d_pwd = @userpwd;
go
create procedure get_id_qx @username nvarchar(50), @userid int output, @userp int output as
set @userid = 0;
set @userp = 0;
select @userid = d_id, @userp = d_q from tdw_xx where d_name = @username;
go
create procedure zhuce @d_name nvarchar(50), @d_pwd nvarchar(40), @d_qname nvarchar(100), @d_addr nvarchar(200),
	@d_ren nvarchar(50), @d_r_tel nvarchar(50), @d_tel nvarchar(50), @d_fax nvarchar(50), @d_other_lx nvarchar(50),
	@d_other_lx_c nvarchar(100), @d_youbian nvarchar(20), @d_web nvarchar(100), @d_email nvarchar(100), @d_zy nvarchar(200),
	@d_p_f nvarchar(200), @d_content ntext, @first_id nvarchar(20), @second_id nvarchar(20), @third_id nvarchar(20),
	@d_wen nvarchar(100), @d_da nvarchar(100), @a_id nvarchar(20) as
insert into tdw_xx(d_name,d_pwd,d_qname,d_addr,d_ren,d_r_tel,d_tel,d_fax,d_other_lx,d_other_lx_c,d_youbian,d_web,d_email,d_zy,d_p_f,d_content,first_id,second_id,third_id,d_q,d_wen,d_da,a_id)
	values(@d_name,@d_pwd,@d_qname,@d_addr,@d_ren,@d_r_tel,@d_tel,@d_fax,@d_other_lx,@d_other_lx_c,@d_youbian,@d_web,@d_email,@d_zy,@d_p_f,@d_content,@first_id,@second_id,@third_id,6,@d_wen,@d_da,cast(@a_id as int));
go
create procedure update_t @d_id nvarchar(20), @d_qname nvarchar(100), @d_addr nvarchar(200),
	@d_ren nvarchar(50), @d_r_tel nvarchar(50), @d_tel nvarchar(50), @d_fax nvarchar(50), @d_other_lx nvarchar(50),
	@d_other_lx_c nvarchar(100), @d_youbian nvarchar(20), @d_web nvarchar(100), @d_email nvarchar(100), @d_zy nvarchar(200),
	@d_p_f nvarchar(200), @d_content ntext, @first_id nvarchar(20), @second_id nvarchar(20), @third_id nvarchar(20),
	@d_wen nvarchar(100), @d_da nvarchar(100), @a_id nvarchar(20) as
update tdw_xx set d_qname=@d_qname,d_addr=@d_addr,d_ren=@d_ren,d_r_tel=@d_r_tel,d_tel=@d_tel,d_fax=@d_fax,d_other_lx=@d_other_lx,
	d_other_lx_c=@d_other_lx_c,d_youbian=@d_youbian,d_web=@d_web,d_email=@d_email,d_zy=@d_zy,d_p_f=@d_p_f,d_content=@d_content,
	first_id=@first_id,second_id=@second_id,third_id=@third_id,d_wen=@d_wen,d_da=@d_da,a_id=cast(@a_id as int) where d_id=@d_id;
go
create procedure update_t1 @d_id nvarchar(20), @d_qname nvarchar(100), @d_addr nvarchar(200),
	@d_ren nvarchar(50), @d_r_tel nvarchar(50), @d_tel nvarchar(50), @d_fax nvarchar(50), @d_other_lx nvarchar(50),
	@d_other_lx_c nvarchar(100), @d_youbian nvarchar(20), @d_web nvarchar(100), @d_email nvarchar(100), @d_zy nvarchar(200),
	@d_p_f nvarchar(200), @d_content ntext, @first_id nvarchar(20), @second_id nvarchar(20), @third_id nvarchar(20),
	@a_id nvarchar(20) as
update tdw_xx set d_qname=@d_qname,d_addr=@d_addr,d_ren=@d_ren,d_r_tel=@d_r_tel,d_tel=@d_tel,d_fax=@d_fax,d_other_lx=@d_other_lx,
	d_other_lx_c=@d_other_lx_c,d_youbian=@d_youbian,d_web=@d_web,d_email=@d_email,d_zy=@d_zy,d_p_f=@d_p_f,d_content=@d_content,
	first_id=@first_id,second_id=@second_id,third_id=@third_id,a_id=cast(@a_id as int) where d_id=@d_id;
go
create procedure check_login @td nvarchar(50) output, @tw nvarchar(50) as
select @td = count(*) from tdw_xx where d_name = @tw;
go
create procedure cxt @tn nvarchar(50), @tw nvarchar(1000) = '' as
exec('select * from ' + @tn + ' ' + @tw);
go
create procedure del_w @tn nvarchar(50), @tw nvarchar(1000) as
exec('delete from ' + @tn + ' where ' + @tw);
go
create procedure insertBumen @d_id nvarchar(20), @b_name nvarchar(50), @b_tel nvarchar(50) as
insert into tbumen(d_id,b_name,b_tel) values(@d_id,@b_name,@b_tel);
go
create procedure p_backupdb @bkpath nvarchar(260), @bkfname nvarchar(260), @bktype nvarchar(10) = 'DB', @appendfile nvarchar(10) = '1' as
declare @f nvarchar(520);
set @f = @bkpath + @bkfname;
backup database hy to disk = @f with init;
go
