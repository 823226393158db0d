#!/usr/bin/env bash
# Stand-in for the ERP's SQL Server: starts MariaDB on 127.0.0.1 (if it is not running) with string literals read
# as SQL Server reads them (also when a server was already running), creates the program's login pelmeto/pelmeto, and creates database ${1:-erp} from
# schema.sql and sample.sql when it is not there yet.
set -e
here=$(cd "$(dirname "$0")" && pwd)
db=${1:-erp}
if ! mysqladmin -uroot ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  pgrep -x mariadbd >/dev/null || rm -f /run/mysqld/mysqld.pid  # left by a server that did not stop
  (setsid mysqld_safe --user=mysql --bind-address=127.0.0.1 --port=3306 \
    --sql-mode=NO_BACKSLASH_ESCAPES,STRICT_TRANS_TABLES,NO_ENGINE_SUBSTITUTION \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_polish_ci --log-error=/var/lib/mysql/stand-in.err >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
  mysqladmin -uroot ping >/dev/null 2>&1 || { tail -20 /var/lib/mysql/stand-in.err; exit 1; }
fi
mysql -uroot -e "CREATE USER IF NOT EXISTS 'pelmeto'@'127.0.0.1' IDENTIFIED BY 'pelmeto';
  GRANT ALL ON *.* TO 'pelmeto'@'127.0.0.1'; SET GLOBAL log_bin_trust_function_creators = 1;
  SET GLOBAL sql_mode = 'NO_BACKSLASH_ESCAPES,STRICT_TRANS_TABLES,NO_ENGINE_SUBSTITUTION';"
if ! mysql -uroot -e "USE \`$db\`" 2>/dev/null; then
  mysql -uroot -e "CREATE DATABASE \`$db\`"
  cat "$here/schema.sql" "$here/sample.sql" | mysql -uroot "$db"
fi
