#!/bin/bash
# Builds CNT39 and runs each job against it on its own Xvfb display.
dotnet build -v q || exit 1
exe=$PWD/bin/Debug/net48/CNT39.exe pdf=$PWD/bin/Debug/net48/KAZ-740Pmanual.pdf dir=$(mktemp -d) pass=0 fail=0
export DISPLAY=:57; Xvfb :57 & trap "kill $!" EXIT; sleep 1
check() { if $1; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

# job 1: the manual beside the program is opened. An executable stands in for the PDF and
# its viewer, since Mono starts it directly; it records that it was opened.
printf '#!/bin/sh\ntouch %s/opened\n' "$dir" > "$pdf"
chmod +x "$pdf"
job1() { (cd "$dir" && timeout 20 mono "$exe") && sleep 1 && [ -e "$dir/opened" ]; }
check job1; rm -f "$pdf" "$dir/opened"

# job 2: no manual; the prompt's No ends the program and opens nothing
job2() {
  timeout 30 mono "$exe" & timeout 20 xdotool search --sync --name '^No$' mousemove --window %1 5 5 click 1
  wait $! && [ ! -e "$dir/opened" ]
}
check job2
echo "$pass passed, $fail failed"; [ $fail = 0 ]
