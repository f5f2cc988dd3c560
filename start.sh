#!/bin/bash
# 启动站点：./start.sh [端口，默认 8080]。nginx 与 fastcgi-mono-server4 都在 127.0.0.1 上，前台运行，Ctrl+C 停止。
cd "$(dirname "$0")/web" || exit 1
PORT=${1:-8080}
RUN=/tmp/pelvitec_rc_$PORT
mkdir -p "$RUN"
[ -f App_Data/rc.db ] || sqlite3 App_Data/rc.db < App_Data/schema.sql || exit 1
echo "<appSettings><add key=\"zhuceurl\" value=\"http://127.0.0.1:$PORT/usersite.asmx\" /></appSettings>" > App_Data/site.config
cat > "$RUN/nginx.conf" <<CONF
daemon off;
user root;
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN;
  fastcgi_temp_path $RUN;
  server {
    listen 127.0.0.1:$PORT;
    root $PWD;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass unix:$RUN/fcgi.sock;
    }
  }
}
CONF
rm -f "$RUN/fcgi.sock"
fastcgi-mono-server4 /applications=/:"$PWD" /socket=unix:"$RUN/fcgi.sock" > "$RUN/mono.log" 2>&1 &
trap 'kill $! 2>/dev/null' EXIT
echo "http://127.0.0.1:$PORT/"
nginx -c "$RUN/nginx.conf"
