#!/bin/bash
# Private MariaDB for the server and the console: data in $REPO/.db, 127.0.0.1:ServerProfile.DB_Port,
# user root with ServerProfile.DB_Password as it stands; databases DB_Name and IM_DB_Name,
# schema HyperServer/db/schema.sql loaded into DB_Name.
# Usage: bash scripts/db.sh start|stop|reset
set -e
REPO=$(cd "$(dirname "$0")/.." && pwd)
PROFILE=$REPO/Common/src/ServerProfile.cs
SCHEMA=$REPO/HyperServer/db/schema.sql
D=${DB_DIR:-$REPO/.db}
SOCK=$D/mysqld.sock PID=$D/mysqld.pid
val() { sed -n "s/.* $1 *= *\"\{0,1\}\([^\";]*\)\"\{0,1\};.*/\1/p" "$PROFILE" | head -1; }
PORT=$(val DB_Port) PW=$(val DB_Password) DB=$(val DB_Name) IMDB=$(val IM_DB_Name)
SQLPW=$(printf '%s' "$PW" | sed "s/[\\\\']/\\\\&/g")
running() { [ -f "$PID" ] && [ "$(cat "/proc/$(cat "$PID")/comm" 2>/dev/null)" = mariadbd ]; }
sql() { mariadb --socket="$SOCK" -uroot "${AUTH[@]}" "$@"; }

setup() {
  AUTH=(-p"$PW")
  sql -e 'SELECT 1' >/dev/null 2>&1 || AUTH=()
  sql <<EOF
ALTER USER 'root'@'localhost' IDENTIFIED BY '$SQLPW';
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY '$SQLPW';
ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY '$SQLPW';
GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS \`$DB\` CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS \`$IMDB\` CHARACTER SET utf8mb4;
EOF
  AUTH=(-p"$PW")
  sql "$DB" < "$SCHEMA"
}

case "$1" in
start)
  if running; then echo "db: already running on 127.0.0.1:$PORT"; exit 0; fi
  mkdir -p "$D"
  if [ ! -d "$D/data/mysql" ]; then
    mariadb-install-db --no-defaults --datadir="$D/data" --user=root \
      --auth-root-authentication-method=normal --skip-test-db >"$D/install.log" 2>&1
  fi
  setsid mariadbd --no-defaults --datadir="$D/data" --socket="$SOCK" --pid-file="$PID" \
    --port="$PORT" --bind-address=127.0.0.1 --skip-name-resolve --user=root \
    --character-set-server=utf8mb4 --log-error="$D/error.log" </dev/null >/dev/null 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --socket="$SOCK" ping >/dev/null 2>&1 && break
    sleep 1
  done
  running || { echo "db: failed to start, see $D/error.log"; exit 1; }
  setup
  echo "db: running on 127.0.0.1:$PORT ($DB, $IMDB)"
  ;;
stop)
  running || { echo "db: not running"; exit 0; }
  P=$(cat "$PID"); kill "$P"
  while kill -0 "$P" 2>/dev/null; do sleep 0.5; done
  echo "db: stopped"
  ;;
reset)
  running || { echo "db: not running"; exit 1; }
  AUTH=(-p"$PW")
  sql -e "DROP DATABASE IF EXISTS \`$DB\`; DROP DATABASE IF EXISTS \`$IMDB\`;"
  setup
  echo "db: reset"
  ;;
*) echo "usage: $0 start|stop|reset"; exit 2 ;;
esac
