#!/usr/bin/env bash
# Database setup on this machine: starts MariaDB if it is not running, creates the CAD, the cost
# catalogue (EKG) and the test database with the user the programs and tests connect as, loads
# the schema files the parts ship into a database created now, and prints the connection settings
# (the same as in stubs/CadHost/App.config). Installs nothing (see .ci/run). Run as root.
#   db/setup.sh           create what is missing; existing databases stay as they are
#   db/setup.sh --reset   drop and create the databases anew, loading the schema files again
set -euo pipefail
cd "$(dirname "$0")/.."

DB_USER=ea
DB_PASSWORD=ea
# setting key, database name and the folder whose *.sql files (in name order) make its schema
DATABASES=(
  "CadDb:ea_cad:007_arDotNet/db"
  "EkgDb:ekg00001:021_ArCalcCost/db"
  "TestDb:ea_test:"
  "EpdDb:ecad_epd:011_CutilDotNet/db"
)

if ! mysqladmin ping >/dev/null 2>&1; then
  # The CAD database's SQL names its tables in upper and in lower case, as MySQL on Windows
  # takes them: the server compares table names without case (read when it starts).
  printf '[mysqld]\nlower_case_table_names = 1\n' > /etc/mysql/mariadb.conf.d/90-enterpriseapps.cnf
  service mariadb start >/dev/null
fi
for _ in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done

for entry in "${DATABASES[@]}"; do
  IFS=: read -r key name dir <<< "$entry"
  if [ "${1:-}" = "--reset" ]; then
    mysql -e "DROP DATABASE IF EXISTS \`$name\`"
  fi
  if [ -z "$(mysql -N -e "SHOW DATABASES LIKE '$name'")" ]; then
    mysql -e "CREATE DATABASE \`$name\` CHARACTER SET utf8mb4"
    if [ -n "$dir" ] && [ -d "$dir" ]; then
      for schema in "$dir"/*.sql; do
        [ -e "$schema" ] || continue
        echo "loading $schema into $name"
        mysql "$name" < "$schema"
      done
    fi
  fi
  for host in localhost 127.0.0.1; do
    mysql -e "CREATE USER IF NOT EXISTS '$DB_USER'@'$host' IDENTIFIED BY '$DB_PASSWORD';
              GRANT ALL PRIVILEGES ON \`$name\`.* TO '$DB_USER'@'$host'"
  done
done

# ODBC data source of the EPD cache (CutilDotNet: Cutil.InitODBC, setting OdbcDsn of CadHost)
# through the layer of stubs/odbc, which hands the driver the catalog name's length as it reads it
if command -v odbcinst >/dev/null 2>&1; then
  driver_dir=$(dirname "$(dpkg -L odbc-mariadb | grep '/libmaodbc.so$')")
  mkdir -p stubs/odbc/bin
  gcc -shared -fPIC -O2 -o stubs/odbc/bin/libmaodbc_catalog.so stubs/odbc/maodbc_catalog.c \
    -L"$driver_dir" -Wl,--no-as-needed -l:libmaodbc.so -Wl,-rpath,"$driver_dir" -ldl
  printf '[ecad_epd]\nDriver=%s\nServer=127.0.0.1\nPort=3306\nUser=%s\nPassword=%s\nDatabase=ecad_epd\n' \
    "$PWD/stubs/odbc/bin/libmaodbc_catalog.so" "$DB_USER" "$DB_PASSWORD" | odbcinst -i -s -l -r >/dev/null
fi

echo "connection settings (stubs/CadHost/App.config appSettings):"
for entry in "${DATABASES[@]}"; do
  IFS=: read -r key name dir <<< "$entry"
  echo "  $key = Server=127.0.0.1;Port=3306;Database=$name;Uid=$DB_USER;Pwd=$DB_PASSWORD;SslMode=None"
done
