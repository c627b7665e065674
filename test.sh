#!/usr/bin/env bash
# Builds everything, starts the application on a fresh folder laid out as the test cases name it
# ($BIZUNIT_ROOT/PurchaseOrderSystem), and runs the BizUnit tests (001_BizTalkUnitTest) against it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build
export BIZUNIT_ROOT=$(mktemp -d)
app=$BIZUNIT_ROOT/PurchaseOrderSystem
mkdir -p "$app/In" "$app/Ack" "$app/Out"
cp -r 001_BizTalkUnitTest/TestCases "$app/TestCases"
./start.sh "$app" > "$BIZUNIT_ROOT/host.log" 2>&1 &
host=$!
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
status=0
mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" --noresult \
  001_BizTalkUnitTest/src/BizTalkUnitTest/bin/Debug/net48/BizTalkUnitTest.dll || status=$?
kill $host
echo "host log:"; cat "$BIZUNIT_ROOT/host.log"
exit $status
