#!/usr/bin/env bash
# SQL Server 的替身（stand-in）的启动脚本：启动 PostgreSQL，建登录 sa 和数据库 master，
# 在 master 与 template1 中装入 systables.sql，然后在后台编译并启动 TDS 替身，等它接受连接。
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${STUB_PORT:-1433}
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
psql_pg() { su postgres -c "psql -q -v ON_ERROR_STOP=1 $*"; }
psql_pg "-d postgres" <<'SQL'
SELECT 'CREATE ROLE sa LOGIN SUPERUSER' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'sa') \gexec
ALTER ROLE sa PASSWORD '123456';
SELECT 'CREATE DATABASE master' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'master') \gexec
SQL
for db in master template1; do psql_pg "-d $db" < "$here/systables.sql"; done
dotnet build "$here/SqlServerStub.csproj" -o "$here/bin/out" -nologo -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  nohup dotnet "$here/bin/out/SqlServerStub.dll" "$port" > "$here/bin/stub.log" 2>&1 &
fi
for i in $(seq 1 60); do
  (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && exit 0
  sleep 1
done
echo "SQL Server stand-in did not start; see $here/bin/stub.log" >&2
exit 1
