#!/usr/bin/env bash
# Starts the program with the stand-ins it needs: builds both, starts the licence-manager stand-in on
# 127.0.0.1 (a copy of stubs/LicenceManager/state.json, or the state file given in LICENCE_MANAGER_STATE),
# runs ManagerUI (under Xvfb when there is no display) and stops the stand-in when the program ends.
# Arguments are handed on to ManagerUI.exe.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 001_ManagerUI/ManagerUI.csproj -nologo -v q
dotnet build stubs/LicenceManager/LicenceManager.csproj -nologo -v q
export MONO_IOMAP=all

state=${LICENCE_MANAGER_STATE:-}
if [ -z "$state" ]; then
  state=$(mktemp --suffix=.json)
  cp stubs/LicenceManager/state.json "$state"
fi
mono stubs/LicenceManager/bin/Debug/net48/LicenceManager.exe --state "$state" --pipe LicenceManager --url http://127.0.0.1:5171/ & lm=$!
trap 'kill $lm 2>/dev/null' EXIT

if [ -n "${DISPLAY:-}" ]; then
  mono 001_ManagerUI/bin/Debug/net48/ManagerUI.exe "$@"
else
  xvfb-run -a mono 001_ManagerUI/bin/Debug/net48/ManagerUI.exe "$@"
fi
