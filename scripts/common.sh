# Shared by .ci/run, scripts/start and scripts/stop: installs what is missing and runs the
# PostgreSQL cluster (127.0.0.1:$PGPORT, user postgres, trust) that the site and the tests use.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="${MVCSHOP_RUN:-$ROOT/.run}"
SITE_PORT="${MVCSHOP_PORT:-8080}"
FCGI_PORT="${MVCSHOP_FCGI_PORT:-9000}"
PGBIN=/usr/lib/postgresql/15/bin
PGPORT=5433
PGDATA=/tmp/mvcshop-pg
export PGHOST=127.0.0.1 PGPORT PGUSER=postgres

install_missing() {
  local need=""
  command -v mono >/dev/null || need="$need mono-complete"
  command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
  command -v nginx >/dev/null || need="$need nginx-light"
  [ -x $PGBIN/postgres ] || need="$need postgresql"
  command -v sqlite3 >/dev/null || need="$need sqlite3"
  if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
  fi
}

# Runs a command as the postgres system user when we are root (initdb refuses root).
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

start_db() {
  if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
    as_pg $PGBIN/initdb -D "$PGDATA" -U postgres --auth=trust -E UTF8 >/dev/null
  fi
  if ! as_pg $PGBIN/pg_ctl -D "$PGDATA" status >/dev/null 2>&1; then
    as_pg $PGBIN/pg_ctl -D "$PGDATA" -w -l "$PGDATA/log" -o "-h 127.0.0.1 -p $PGPORT -k /tmp" start >/dev/null
  fi
}

# Creates the shop's database if missing and loads the schema (the script is idempotent).
load_schema() {
  psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='mvcshop'" | grep -q 1 || createdb mvcshop
  psql -q -d mvcshop -v ON_ERROR_STOP=1 -f "$ROOT/MvcShop.Models/Schema/LorviZa.sql" >/dev/null
  # The Membership accounts (UsersManage) live in SQLite under the web root's App_Data.
  mkdir -p "$ROOT/MvcShop.MVC/src/App_Data"
  sqlite3 "$ROOT/MvcShop.MVC/src/App_Data/membership.db" < "$ROOT/MvcShop.MVC/Schema/Membership.sql"
}
