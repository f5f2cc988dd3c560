-- 人才网数据库（SQLite），start.sh 在 App_Data/rc.db 不存在时用它建库
create table rc_zixun_lx(id integer primary key, name text not null);
create table rc_zixun(id integer primary key, zixun_lx_id int, zixun_lx_name text, title text, fabu_date datetime, zuozhe text, neirong text, pr int default 0);
create table rc_admin(id integer primary key, name text);
create table rc_siteinfo(id integer primary key, dianhua text);
create table rc_qiye(id integer primary key, name text, taocanname text not null default '普通会员', shenhe int not null default 0, zhizhaozp text not null default '', daoqi_date datetime);
create table rc_zhiwei(id integer primary key, qiye_id int, name text, fabu_date datetime);
create table rc_qiuzhi(id integer primary key, qiye_id int, zhiweiname text, username text, jiaoyucd text, gongzuonx int, fabu_date datetime);
create table rc_eml_site(id integer primary key, gr_title text, gr_body text, qy_title text, qy_body text);
create table rc_eml_job(id integer primary key, email text, lx text, fasong int not null default 0);
create table rc_jz(id integer primary key, ci int, ip text);
create table gl_users(id integer primary key, sitename text, cx_name text, cx_banben text, kaitong_date datetime, zuixin_date datetime, sitekey text, ip text);

insert into rc_zixun_lx(id, name) values(1, '行业新闻'), (2, '求职指南'), (3, '政策法规');
insert into rc_admin(id, name) values(1, 'admin');
insert into rc_siteinfo(id, dianhua) values(1, '0571-88888888,13800000000');
insert into rc_eml_site(id, gr_title, gr_body, qy_title, qy_body) values(1, '最新职位推荐', '<p>本站有新的职位，欢迎访问。</p>', '最新人才推荐', '<p>本站有新的求职者，欢迎访问。</p>');
insert into rc_jz(id, ci, ip) values(1, 3, '127.0.0.1');
