#!/usr/bin/env bash
# Starts the project's own MariaDB server on 127.0.0.1:3306, with root's password as in Form1's
# connection string, and loads db/schema.sql. A server that is already up is left as it is.
# The data folder is outside the repo: MDRDATA_DB_DIR, by default /var/tmp/mdrdata-db.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=${MDRDATA_DB_DIR:-/var/tmp/mdrdata-db}
pw=your_password
tcp=(--protocol=tcp -h127.0.0.1 -P3306 -uroot -p"$pw")

# ping answers 0 whenever a server answers, even one that refuses the password.
if ! mariadb-admin "${tcp[@]}" ping >/dev/null 2>&1; then
  fresh=0
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --user=root --datadir="$data" >"$data/install.log" 2>&1
    fresh=1
  fi
  nohup mariadbd --user=root --datadir="$data" --bind-address=127.0.0.1 --port=3306 \
    --socket="$data/mariadb.sock" --pid-file="$data/mariadb.pid" >>"$data/server.log" 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin "${tcp[@]}" ping >/dev/null 2>&1 && break
    sleep 1
  done
  if [ "$fresh" = 1 ]; then
    mariadb --socket="$data/mariadb.sock" -uroot \
      -e "ALTER USER root@localhost IDENTIFIED BY '$pw'"
  fi
fi
mariadb "${tcp[@]}" < "$here/schema.sql"
echo "MariaDB is up on 127.0.0.1:3306 (data in $data)"
