#!/bin/bash
# Builds the launcher, then runs it under mono in fresh copies of stubs/.
dotnet build -v q -nologo || exit 1
exe=$PWD/bin/Debug/net48/Program.exe pass=0 fail=0
fresh() { d=$(mktemp -d); cp -a stubs/. "$d"; }
run() { (cd "$d" && mono "$exe"); r=$?; sleep 1; }
lines() { echo $(cat "$d/services/RaceHubStartTask"); }
check() {
  if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $3: got '$1'"; fi
}
fresh; run
check "$(cat "$d/opened")" opened "main program opened"
check "$(lines)" "Stopped Running Stopped" "first run installs, starts, stops"
run
check "$(lines)" "Stopped Running Stopped Running Stopped" "installed service started again"
fresh; rm "$d/RaceHubWindowsService.exe"; run
check "$r $(cat "$d/opened")$(ls "$d/services")" "0 opened" "no installer"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
