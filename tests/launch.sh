#!/usr/bin/env bash
# Runs the launcher under Mono and Xvfb with the stand-ins, with the starter and without.
cd "$(dirname "$0")/.." && dotnet build src/launcher >/dev/null || exit 1
export PATH=$PWD/stubs:$HOME/.dotnet/tools:$PATH
bin=src/launcher/bin/Debug/net48 page=$(mktemp) pass=0 fail=0
ok() { [ $? = 0 ] && pass=$((pass+1)) || { fail=$((fail+1)); echo "FAILED: $1"; }; }
cp stubs/start-prodpilot-hidden.ps1 $bin
timeout 30 xvfb-run -a mono $bin/ProdPilotLauncher.exe >$page 2>&1
timeout 30 sh -c "until grep -q '<title>ProdPilot</title>' $page; do sleep 1; done"; ok page
fuser -sk 4173/tcp 2>/dev/null; rm $bin/start-prodpilot-hidden.ps1
timeout 30 xvfb-run -a sh -c "mono $bin/ProdPilotLauncher.exe & xdotool search --sync --name '^ProdPilot$' windowkill" &>/dev/null && ! curl -s localhost:4173; ok "message window"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
