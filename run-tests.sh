#!/usr/bin/env bash
# Builds the whole solution, then runs every test project of it under Mono (xunit console runner).
# Ends with one line "N passed, N failed"; exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build OBDETO.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# VeltaRio's tests run each case in an AppDomain of its own. Unloading one finalizes its leftover WinForms objects, and a
# Mono double buffer whose drawable was never made throws from its finalizer, which would end the whole run; a copy of
# the runner whose config keeps such a finalizer's exception from ending the process runs them.
domrunner=$(mktemp -d)
cp "$(dirname "$runner")"/* "$domrunner/"
sed -i 's|<runtime>|<runtime><legacyUnhandledExceptionPolicy enabled="1" />|' "$domrunner/xunit.console.exe.config"
# One X server for every test project, named by the server itself once it is ready (xvfb-run can miss
# the server's ready signal and wait for ever).
xfile=$(mktemp)
# The tests run with a HOME of their own holding a Desktop folder: Mono's file dialogs fall back to it and refuse to save
# while it is missing. The build and the package cache keep the real HOME.
thome=$(mktemp -d)
mkdir -p "$thome/Desktop"
Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$xfile" >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -rf "$xfile" "$thome" "$domrunner"' EXIT
for i in $(seq 100); do [ -s "$xfile" ] && break; sleep 0.1; done
export DISPLAY=":$(cat "$xfile")"
passed=0; failed=0
for proj in $(dotnet sln OBDETO.sln list | tr '\\' '/' | grep '^tests/.*\.Tests\.csproj$'); do
  name=$(basename "$proj" .csproj)
  dll="$(dirname "$proj")/bin/Debug/$name.dll"
  r="$runner"; [ "$name" = VeltaRio.Tests ] && r="$domrunner/xunit.console.exe"
  out=$(HOME="$thome" timeout 2400 mono "$r" "$dll" -nologo -noappdomain 2>&1)
  echo "$out" | grep -vE '^\s*(Discovering|Discovered|Starting|Finished):' 
  line=$(echo "$out" | grep -E "^\s*$name\s+Total:" | tail -n 1)
  if [ -z "$line" ]; then failed=$((failed + 1)); echo "!! $name: no summary (crashed)"; continue; fi
  num() { echo "$line" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
  t=$(num Total); f=$(num Failed); e=$(num Errors); s=$(num Skipped)
  passed=$((passed + t - f - e - s)); failed=$((failed + f + e))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
