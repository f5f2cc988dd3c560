#!/bin/bash
# 构建后在空闲端口以新库启动站点，用 curl 走页面与服务，用 sqlite3 查库。最后一行：N passed, N failed
cd "$(dirname "$0")/.." || exit 1
dotnet build -nologo -v q pelvitec_rc.csproj || exit 1
DB=web/App_Data/rc.db
T=$(mktemp -d)
PASS=0 FAIL=0
check() { if eval "$2"; then PASS=$((PASS+1)); echo "ok   $1"; else FAIL=$((FAIL+1)); echo "FAIL $1"; fi; }
sql() { sqlite3 "$DB" "$1"; }
hidden() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$T/page"; }
# 先 GET 取 __VIEWSTATE/__EVENTVALIDATION，再回发：post 路径 [curl -F 参数…]
post() { local url=$1; shift; curl -s -b "$C" "$BASE$url" > "$T/page"
  curl -s -b "$C" --form-string "__VIEWSTATE=$(hidden __VIEWSTATE)" --form-string "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" "$@" "$BASE$url"; }
start() { # start 时刻：在 faketime 下启动并触发 Application_Start（SampleJob 随即运行）
  PORT=$(python3 -c 'import socket;s=socket.socket();s.bind(("127.0.0.1",0));print(s.getsockname()[1])')
  BASE=http://127.0.0.1:$PORT
  setsid faketime -f "@2026-12-10 $1" ./start.sh "$PORT" > "$T/start.log" 2>&1 & SITE=$!
  for i in $(seq 60); do curl -sf -o /dev/null "$BASE/usersite.asmx" && break; sleep 1; done
}
stop() { kill -- -"$SITE"; wait "$SITE" 2>/dev/null; }
wait_for() { for i in $(seq 20); do [ "$(sql "$1")" = "$2" ] && return 0; sleep 1; done; return 1; }

rm -f "$DB" web/createhtml/*.*
sqlite3 "$DB" < web/App_Data/schema.sql
sql "insert into rc_qiye(id,name,taocanname,daoqi_date) values(1,'甲公司','VIP会员','2026-12-01'),(2,'乙公司','VIP会员','2099-01-01');
insert into rc_zhiwei values(1,1,'会计','2026-01-01'),(2,2,'出纳','2026-01-01');
insert into rc_qiuzhi values(1,1,'会计','张三','本科',3,'2026-12-01 10:00'),(2,1,'出纳','李四','大专',1,'2026-12-02 10:00'),(3,2,'司机','王五','高中',5,'2026-12-03');
insert into rc_zixun values(1,1,'行业新闻','旧标题','2026-12-01','老王','<p>旧</p>',7);
insert into rc_eml_job(email,lx) values('gr@example.com','gr'),('qy@example.com','qy');"

start 01:00:00
C='pelvitec_rc=admin=admin&adminid=1'
# 邮件设置
curl -s -b "$C" "$BASE/admin/yjqf/ssyj.aspx" > "$T/page"
check "ssyj 显示 rc_eml_site 1" "grep -q 'value=\"最新职位推荐\"' $T/page"
post /admin/yjqf/ssyj.aspx -F ctlGrTitle=GrTitle -F ctlGrBody=GrBody -F ctlQyTitle=QyTitle -F ctlQyBody=QyBody -F btnEmailsz=1 > "$T/out"
check "ssyj 保存" "grep -q '邮件信息保存成功' $T/out && [ \"\$(sql 'select gr_title,qy_body from rc_eml_site')\" = 'GrTitle|QyBody' ]"
# 修改资讯
curl -s -b "$C" "$BASE/admin/zxgl/zxgl_Modify.aspx?id=1" > "$T/page"
check "zxgl_Modify 显示类型与资讯" "grep -q '<option selected=\"selected\" value=\"1\">行业新闻' $T/page && grep -q 'value=\"旧标题\"' $T/page && grep -q '老王' $T/page && grep -q 'value=\"7\" name=\"txtpr\"' $T/page"
post "/admin/zxgl/zxgl_Modify.aspx?id=1" -F ctlrc_zixun_lx=2 -F txttitle= -F txtzuozhe=李 -F txtneirong=x -F txtpr=abc -F btnAdd=1 > "$T/out"
check "zxgl_Modify 标题空且排序非数字" "grep -q '标题不能为空！.*排序值必须是数字！' $T/out && [ \"\$(sql 'select title from rc_zixun')\" = '旧标题' ]"
post "/admin/zxgl/zxgl_Modify.aspx?id=1" -F ctlrc_zixun_lx=2 -F txttitle=新标题 -F txtzuozhe=小李 --form-string 'txtneirong=<p>新内容</p>' -F txtpr=5 -F btnAdd=1 > "$T/out"
check "zxgl_Modify 修改并生成静态页" "grep -q \"alert('修改资讯成功！').*window.close()\" $T/out && [ \"\$(sql 'select zixun_lx_id,zixun_lx_name,title,zuozhe,pr from rc_zixun')\" = '2|求职指南|新标题|小李|5' ] && grep -q '<p>新内容</p>' web/createhtml/zixun_1.htm"
# 禁止设置与企业审核设置（免费版）
curl -s -b "$C" "$BASE/admin/xtsz/jzgl/jzgl.aspx" > "$T/page"
check "jzgl 显示 rc_jz 1，保存被免费版拒绝" "grep -q 'value=\"3\" name=\"ctlci\"' $T/page && grep -q 'value=\"127.0.0.1\" name=\"ctlip\"' $T/page && post /admin/xtsz/jzgl/jzgl.aspx -F ctlci=9 -F ctlip=x -F btnSave=1 | grep -q '免费版此功能不能使用'"
curl -s "$BASE/admin/xtsz/qysh/qysh.aspx" > "$T/page"
check "qysh 显示 qiyeyanzheng，保存被免费版拒绝" "grep -q 'selected=\"selected\" value=\"0\"' $T/page && post /admin/xtsz/qysh/qysh.aspx -F ctlShenhe=1 -F btnSave=1 | grep -q '免费版此功能不能使用'"

# 企业首页（企业 1 的 VIP 已在 01:00 的任务中到期）
C='pelvitec_rc=qiyeid=1'
curl -s -b "$C" "$BASE/qiye/index.aspx" > "$T/page"
check "企业首页" "grep -q 'ctlleixing\">普通会员<' $T/page && grep -q 'ctlyifabuzw\">1个<' $T/page && grep -q 'ctlqiuzhixx\">2个<' $T/page && grep -q '0571-88888888 13800000000' $T/page && grep -q \"href=\\\"$BASE/createhtml/gongsi_1.htm\" $T/page && grep -o 'rencai_[0-9]*' $T/page | tr '\n' ' ' | grep -qx 'rencai_2 rencai_1 '"
post /qiye/index.aspx -F btnUpdate=1 > "$T/out"
check "刷新职位" "grep -q '刷新职位成功' $T/out && [ \"\$(sql 'select substr(fabu_date,1,10) from rc_zhiwei order by id' | tr '\n' ' ')\" = '2026-12-10 2026-01-01 ' ]"
# 证件上传
curl -s -b "$C" "$BASE/qiye/youxiangzj.aspx" > "$T/page"
check "证件页显示审核状态与无图片" "grep -q 'selected=\"selected\" value=\"0\"' $T/page && grep -q '无证件图片请上传!' $T/page"
echo img > "$T/z.jpg"; echo txt > "$T/z.png"
post /qiye/youxiangzj.aspx -F Button4=1 > "$T/out"
check "证件上传：未选文件" "grep -q '请先选择需要上传的gif,jpg格式图片！' $T/out"
post /qiye/youxiangzj.aspx -F "fulogo=@$T/z.png" -F Button4=1 > "$T/out"
check "证件上传：格式不对" "grep -q '必须是jpg,gif格式！' $T/out && [ ! -e web/createhtml/gongsi_img_1.png ] && [ -z \"\$(sql 'select zhizhaozp from rc_qiye where id=1')\" ]"
post /qiye/youxiangzj.aspx -F "fulogo=@$T/z.jpg" -F Button4=1 > "$T/out"
check "证件上传：jpg" "cmp -s $T/z.jpg web/createhtml/gongsi_img_1.jpg && [ \"\$(sql 'select zhizhaozp from rc_qiye where id=1')\" = '$BASE/createhtml/gongsi_img_1.jpg' ] && grep -q '<img src=\"$BASE/createhtml/gongsi_img_1.jpg\"' $T/out"
# 未登录跳转
check "未登录跳转到登录页" "[ \"\$(for u in admin/yjqf/ssyj.aspx 'admin/zxgl/zxgl_Modify.aspx?id=1' admin/xtsz/jzgl/jzgl.aspx qiye/index.aspx qiye/youxiangzj.aspx; do curl -s -o /dev/null -w '%{redirect_url} ' \"$BASE/\$u\"; done)\" = '$BASE/login.aspx $BASE/login.aspx $BASE/admin/login.aspx $BASE/qiye/qiye_login.aspx $BASE/qiye/qiye_login.aspx ' ]"

# 后台任务与服务
check "01:00 VIP 到期回到普通会员，未到期的保留" "[ \"\$(sql 'select taocanname from rc_qiye order by id' | tr '\n' ' ')\" = '普通会员 VIP会员 ' ]"
check "启动时登记站点" "wait_for 'select count(*),sitename,sitekey from gl_users' '1|pelvitec_rc|pelvitec-sitekey'"
check "同名站点换 key 登记被拒" "curl -s -d 'sitename=pelvitec_rc&cxname=x&cxbanben=2&sitekey=other' $BASE/usersite.asmx/zhucesite | grep -q 'xsi:nil=\"true\"' && [ \"\$(sql 'select sitekey from gl_users')\" = pelvitec-sitekey ]"
curl -s -d 'key=pelvitec-sitekey&str=id=2' "$BASE/jiancha.asmx/gtqy" > "$T/out"
check "jiancha gtqy/gtzw" "grep -q '<name>乙公司</name>' $T/out && ! grep -q '甲公司' $T/out && curl -s -d 'key=pelvitec-sitekey&str=qiye_id=1' $BASE/jiancha.asmx/gtzw | grep -q '<name>会计</name>'"
check "jiancha 错误 key 返回空" "curl -s -d 'key=bad&str=' $BASE/jiancha.asmx/gtqy | grep -q 'xsi:nil=\"true\"'"
stop

python3 -m smtpd -n -c DebuggingServer 127.0.0.1:2525 > "$T/smtp.log" 2>/dev/null & SMTP=$!
start 02:00:00
check "02:00 群发邮件" "wait_for 'select group_concat(fasong) from rc_eml_job' '1,1' && grep -A2 'To: gr@example.com' $T/smtp.log | grep -q 'Subject: GrTitle' && grep -A2 'To: qy@example.com' $T/smtp.log | grep -q 'Subject: QyTitle'"
check "再次启动更新同一登记" "wait_for 'select count(*),substr(zuixin_date,12,2) from gl_users' '1|02'"
stop; kill $SMTP
rm -rf "$T"
echo "$PASS passed, $FAIL failed"
[ "$FAIL" = 0 ]
