#!/usr/bin/env bash
# Builds every project in Enterprise.sln and runs all tests under Mono.
# Closing line: "Tests: N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Enterprise.sln -nologo -v q -clp:ErrorsOnly || { echo "Tests: 0 passed, 1 failed"; exit 1; }
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
dlls=()
for p in $(dotnet sln Enterprise.sln list | tr '\\' '/' | grep -E '^tests/[^/]+/[^/]+\.Tests\.csproj$'); do
  dlls+=("$(dirname "$p")/bin/Debug/$(basename "$p" .csproj).dll")
done
log=$(mktemp)
for dll in "${dlls[@]}"; do  # one process per test assembly: WinForms and native state stay apart
  # a runner is stopped after 25 minutes (one stuck before its assembly finished counts as a failure below)
  run=(timeout -k 5 1500 mono "$runner" "$dll" -noshadow -parallel none -verbose)
  # the scan client runs without MONO_IOMAP, as run.sh starts it (its settings save, File.Replace, fails under it)
  [[ "$dll" == *ScanClient.Tests* ]] && run=(env -u MONO_IOMAP "${run[@]}")
  [ -z "${DISPLAY:-}" ] && run=(xvfb-run -a "${run[@]}")
  setsid "${run[@]}" > "$log.one" 2>&1 &
  pid=$!
  # Mono can hang unloading the test domain after "Finished:": such a runner is stopped a minute later
  for ((i = 0; i < 60; i += $(grep -qE '^  Finished: ' "$log.one" && echo 1 || echo 0))); do
    kill -0 $pid 2>/dev/null || break; sleep 1
  done
  kill -0 $pid 2>/dev/null && pkill -KILL -s $pid
  wait $pid
  # its summary then comes from the tests it reported finished and failed
  if ! grep -qE '^ +[^ ].*Total: +[0-9]+' "$log.one" && grep -qE '^  Finished: ' "$log.one"; then
    n=$(grep -c '\[FINISHED\]' "$log.one"); f=$(grep -c '\[FAIL\]' "$log.one"); s=$(grep -c '\[SKIP\]' "$log.one")
    echo "   $(basename "$dll" .dll)  Total: $n, Errors: 0, Failed: $f, Skipped: $s" >> "$log.one"
  fi
  cat "$log.one"; cat "$log.one" >> "$log"
  # a runner that died before its summary counts as one failure
  grep -qE '^ +[^ ].*Total: +[0-9]+' "$log.one" || { echo "   $(basename "$dll" .dll)  Total: 1, Errors: 1, Failed: 0, Skipped: 0" >> "$log"; }
done
total=0; failed=0; skipped=0
while read -r t f e s; do total=$((total+t)); failed=$((failed+f+e)); skipped=$((skipped+s)); done < <(
  grep -E '^ +[^ ].*Total: +[0-9]+, Errors: +[0-9]+, Failed: +[0-9]+, Skipped: +[0-9]+' "$log" | grep -v 'GRAND TOTAL' |
  sed -E 's/.*Total: +([0-9]+), Errors: +([0-9]+), Failed: +([0-9]+), Skipped: +([0-9]+).*/\1 \3 \2 \4/')
[ "$total" -eq 0 ] && failed=$((failed+1))
grep -E "\[FAIL\]|Total: 1, Errors: 1," "$log"  # the failed tests again, beside the closing line
echo "Tests: $((total-failed-skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
