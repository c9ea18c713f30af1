#!/usr/bin/env bash
# 测试命令：安装所需（Debian 的 mono-complete、xvfb、postgresql），启动 SQL Server 替身，
# 编译全部项目，在 Xvfb 下用 Mono 运行 xunit 测试，最后一行打印 "N passed, N failed"。
set -eu
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth postgresql >/dev/null
fi
bash stubs/start.sh
dotnet build MakeCode.sln -nologo -v q
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
cd tests/MakeCode.Tests/bin/Debug/net48
rm -f results.xml
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" MakeCode.Tests.dll -noshadow -xml results.xml
rc=$?
python3 -c '
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print(a.get("passed"), "passed,", int(a.get("failed")) + int(a.get("errors", "0")), "failed")'
exit $rc
