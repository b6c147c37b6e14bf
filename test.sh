#!/bin/bash
# Serves the site on its own port and checks each of its jobs with curl, as a browser would.
cd "$(dirname "$0")"
export PORT=8090
url=http://127.0.0.1:$PORT/ tmp=$(mktemp -d) passed=0 failed=0
./serve.sh > "$tmp/log" 2>&1 & server=$!
trap 'kill $server; wait; rm -rf "$tmp"' EXIT
for i in $(seq 120); do curl -sf -o /dev/null "$url" && break; sleep 1; done
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
open() { page=$(curl -s -b "$tmp/$1" -c "$tmp/$1" "$url$2" "${@:3}" | tr -d '\n'); }
press() { # press JAR BUTTON: posts the button back with the fields of the page last returned
  open "$1" default.aspx --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" --data-urlencode "$2=x"; }
check() { if grep -q "$2" <<< "$page"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi; }
open one ""
check "the page shows its form" '<form.*name="btn1".*name="btn2".*name="btnGet".*href="default.aspx".*<iframe id="target">'
press one btn1
check "Target 1 shows target1.aspx" '<iframe id="target" src="target1.aspx">'
press one btn2
check "Target 2 shows target2.aspx" '<iframe id="target" src="target2.aspx">'
open one default.aspx
check "a new load shows no target" '<iframe id="target">'
press one btnGet
check "Get shows the stored target" '<iframe id="target" src="target2.aspx">'
open two default.aspx
press two btnGet
check "Get of another visitor shows no target" '<iframe id="target">'
open two target1.aspx
check "target1.aspx answers" 'Target 1'
open two target2.aspx
check "target2.aspx answers" 'Target 2'
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
