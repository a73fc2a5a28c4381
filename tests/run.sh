#!/usr/bin/env bash
# Builds the tests and runs each test class in a process of its own beside the stand-ins
# (stubs/radio/with-radio.sh) under Xvfb, so that windows one class leaves open cannot disturb
# another. Ends with the sums: "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/RadioControl.Tests || exit 1
out=tests/RadioControl.Tests/bin/Debug/net48
# The program's saved settings start afresh for every run.
export XDG_DATA_HOME=$(mktemp -d)
passed=0 failed=0 status=0
for file in $(grep -rlE '\[(Fact|Theory)' tests/RadioControl.Tests --include=*.cs | sort); do
  for class in $(grep -oE 'public class \w+' "$file" | awk '{print $3}'); do
    log=$(mktemp)
    # libgdiplus can corrupt its heap and abort (seen in GdipDeleteFont, when a Font's finalizer
    # runs beside drawing); a class whose process died in native code, with no summary, is run
    # again, at most three times in all.
    for attempt in 1 2 3; do
      timeout 900 stubs/radio/with-radio.sh xvfb-run -a mono "$out/xunit.console.exe" "$out/RadioControl.Tests.dll" \
        -parallel none -class "RadioControl.Tests.$class" >"$log" 2>&1
      rc=$?
      { grep -q 'Total: ' "$log" || ! grep -qE 'GdipDeleteFont|Native Crash Reporting' "$log" || [ $attempt = 3 ]; } && break
      echo "$class: the process died in native code; running the class again"
    done
    grep -vE '^\s+at ' "$log" | grep -E '\[FAIL\]|Total:|^\s{6}' | head -60
    total=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' | tr '\n' ' ')
    if [ -z "$total" ]; then
      echo "$class: the run ended without a summary (exit $rc)"; tail -20 "$log"; failed=$((failed + 1)); status=1
    else
      set -- $total
      passed=$((passed + $1 - $2 - $3)); failed=$((failed + $2 + $3))
      [ "$rc" -eq 0 ] && [ "$(($2 + $3))" -eq 0 ] || status=1
    fi
    rm -f "$log"
  done
done
echo "$passed passed, $failed failed"
exit $status
