#!/usr/bin/env bash
# Builds, tests and starts the project. MariaDB stands in for SQL Server: this script installs
# and starts it, loads the schema from Datalayer/Database and points the data layer at it.
#   ./run.sh test           empty databases, then every test
#   ./run.sh start [args]   keeps the data and starts the app
set -e
cd "$(dirname "$0")"

if [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    install -d -o mysql -g mysql /run/mysqld
    /usr/sbin/mariadbd --user=mysql </dev/null >/tmp/mariadbd.log 2>&1 &
    for _ in $(seq 60); do
        mariadb-admin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi

if [ "$1" = test ]; then
    mariadb -e 'DROP DATABASE IF EXISTS renlaria; DROP DATABASE IF EXISTS SUBSCRIPTIONS;'
fi
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS renlaria;
CREATE DATABASE IF NOT EXISTS SUBSCRIPTIONS;
CREATE USER IF NOT EXISTS 'renlaria'@'127.0.0.1' IDENTIFIED BY 'renlaria';
CREATE USER IF NOT EXISTS 'renlaria'@'localhost' IDENTIFIED BY 'renlaria';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON renlaria.* TO 'renlaria'@'127.0.0.1', 'renlaria'@'localhost';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE ON SUBSCRIPTIONS.* TO 'renlaria'@'127.0.0.1', 'renlaria'@'localhost';
SQL
mariadb renlaria < Datalayer/Database/renlaria.sql
mariadb SUBSCRIPTIONS < Datalayer/Database/SUBSCRIPTIONS.sql

export RENLARIA_DB="Data Source=127.0.0.1;Initial Catalog=renlaria;User ID=renlaria;Password=renlaria;"
export SUBSCRIPTIONS_DB="Data Source=127.0.0.1;Initial Catalog=SUBSCRIPTIONS;User ID=renlaria;Password=renlaria;"

case "$1" in
    test)
        dotnet test Renlaria.sln
        ;;
    start)
        shift
        dotnet run --project examples/Launcher -- "$@"
        ;;
    *)
        echo "usage: ./run.sh test | ./run.sh start [e-mail given-name family-name]" >&2
        exit 2
        ;;
esac
